namespace IxvoLio.Abp.LowCode.Enums
{
    /// <summary>
    /// 数据合并状态
    /// </summary>
    public enum DataMergeStatus
    {
        /// <summary>
        /// 合并失败
        /// </summary>
        Fail = 0,

        /// <summary>
        /// 新增
        /// </summary>
        Insert = 1,

        /// <summary>
        /// 修改
        /// </summary>
        Update = 2,

        /// <summary>
        /// 忽略，例如重复跳过
        /// </summary>
        Skip = 3
    }
}
