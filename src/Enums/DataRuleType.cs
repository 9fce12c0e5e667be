namespace IxvoLio.Abp.LowCode.Enums
{
    /// <summary>
    /// 数据规则类型
    /// </summary>
    public enum DataRuleType
    {
        /// <summary>
        /// 必填
        /// </summary>
        Required = 0,

        /// <summary>
        /// 验证
        /// </summary>
        Verify = 1,

        /// <summary>
        /// 计算
        /// </summary>
        Calculate = 2,

        /// <summary>
        /// 展示
        /// </summary>
        Display = 3,

        /// <summary>
        /// 导入
        /// </summary>
        Import = 4,

        /// <summary>
        /// 导出
        /// </summary>
        Export = 5
    }
}
