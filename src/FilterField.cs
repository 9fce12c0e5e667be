using System;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// 字段条件
    /// </summary>
    public class FilterField
    {
        /// <summary>
        /// 对应字段Id
        /// </summary>
        public Guid? FieldId { get; set; }

        /// <summary>
        /// 字段名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 字段类型
        /// </summary>
        public int FieldType { get; set; }

        /// <summary>
        /// 操作
        /// </summary>
        public Operation Operation { get; set; }

        /// <summary>
        /// 是否为常量，false的时候Value代表另一个字段
        /// </summary>
        public bool IsConst { get; set; }

        /// <summary>
        /// 值，可能为常量，可能为字段名
        /// </summary>
        public object Value { get; set; }
    }
}
