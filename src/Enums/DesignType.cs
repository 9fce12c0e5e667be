namespace IxvoLio.Abp.LowCode.Enums
{
    /// <summary>
    /// 设计类型
    /// </summary>
    public enum DesignType
    {
        /// <summary>
        /// 表单设计
        /// </summary>
        Form = 0,

        /// <summary>
        /// 列表设计
        /// </summary>
        List = 1
    }
}
