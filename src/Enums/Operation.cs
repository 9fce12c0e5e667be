using System.ComponentModel;

namespace IxvoLio.Abp.LowCode.Enums
{
    /// <summary>
    /// 操作符
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// 等于
        /// </summary>
        [Description("等于")]
        Equal = 1968935258,

        /// <summary>
        /// 不等于
        /// </summary>
        [Description("不等于")]
        NotEqual = 1861928312,

        /// <summary>
        /// 小于
        /// </summary>
        [Description("小于")]
        LessThan = 1185489222,

        /// <summary>
        /// 大于
        /// </summary>
        [Description("大于")]
        GreaterThan = 1904766133,

        /// <summary>
        /// 小于等于
        /// </summary>
        [Description("小于等于")]
        LessThanOrEqual = 1969886037,

        /// <summary>
        /// 大于等于
        /// </summary>
        [Description("大于等于")]
        GreaterThanOrEqual = 1388583607,

        /// <summary>
        /// 包含
        /// </summary>
        [Description("包含")]

        Like = 761684150,

        /// <summary>
        /// 不包含
        /// </summary>
        [Description("不包含")]
        NotLike = 9672391,

        /// <summary>
        /// 介于之间
        /// </summary>
        [Description("介于之间")]
        Between = 1639933206,

        /// <summary>
        /// 不介于之间
        /// </summary>
        [Description("不介于之间")]
        NotBetween = 729234306,

        /// <summary>
        /// 之内
        /// </summary>
        [Description("之内")]
        In = 1986985380,

        /// <summary>
        /// 不在内
        /// </summary>
        [Description("不在内")]
        NotIn = 277789918,
    }
}
