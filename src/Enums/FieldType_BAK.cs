using System.ComponentModel;

namespace IxvoLio.Abp.LowCode.Enums
{
    /// <summary>
    /// 数据字段类型（已废弃）
    /// </summary>
    public enum FieldType_BAK
    {
        /// <summary>
        /// 单行文本
        /// </summary>
        [Description("单行文本")]
        Varchar = 0,

        /// <summary>
        /// 长文本
        /// </summary>
        [Description("长文本")]
        NText = 1,

        /// <summary>
        /// 数值
        /// </summary>
        [Description("数值")]
        Number = 2,

        /// <summary>
        /// 日期
        /// </summary>
        [Description("日期")]
        Datetime = 3,

        /// <summary>
        /// 布尔
        /// </summary>
        [Description("布尔")]
        Bool = 4,

        /// <summary>
        /// 单选
        /// </summary>
        [Description("单选")]
        Radio = 5,

        /// <summary>
        /// 多选
        /// </summary>
        [Description("多选")]
        Checkbox = 6,

        /// <summary>
        /// 附件
        /// </summary>
        [Description("附件")]
        Files = 7,
    }
}
