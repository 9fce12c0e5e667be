namespace IxvoLio.Abp.LowCode.Enums
{
    /// <summary>
    /// 分组类型
    /// </summary>
    public enum GroupType
    {
        /// <summary>
        /// 分包
        /// </summary>
        Package = 0,

        /// <summary>
        /// 数据表
        /// </summary>
        Table = 1,

        /// <summary>
        /// 字段标记
        /// </summary>
        Field = 2
    }
}
