namespace IxvoLio.Abp.LowCode.Enums
{
    /// <summary>
    /// 导入重复数据
    /// </summary>
    public enum ImportRepeat
    {
        /// <summary>
        /// 跳过
        /// </summary>
        Skip = 0,

        /// <summary>
        /// 覆盖
        /// </summary>
        InsertOrUpdate = 1,

        /// <summary>
        /// 填充
        /// </summary>
        Fill = 2
    }
}
