using System.ComponentModel;

namespace IxvoLio.Abp.LowCode.Enums
{
    /// <summary>
    /// 排序方式
    /// </summary>
    public enum OrderType
    {
        /// <summary>
        /// 正序
        /// </summary>
        [Description("正序")]
        Ascending = 720208773,

        /// <summary>
        /// 倒序
        /// </summary>
        [Description("倒序")]

        Descending = 1249030520
    }
}
