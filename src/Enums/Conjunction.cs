using System.ComponentModel;

namespace IxvoLio.Abp.LowCode.Enums
{
    /// <summary>
    /// 连接词
    /// </summary>
    public enum Conjunction
    {
        /// <summary>
        /// 并且
        /// </summary>
        [Description("并且")]
        And = 446274343,

        /// <summary>
        /// 或者
        /// </summary>
        [Description("或者")]
        Or = 1382346125
    }
}
