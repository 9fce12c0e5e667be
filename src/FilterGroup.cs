using System.Collections.Generic;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// 过滤条件组
    /// </summary>
    public class FilterGroup
    {
        /// <summary>
        /// 连接词
        /// </summary>
        public Conjunction Conjunction { get; set; } = Conjunction.And;

        /// <summary>
        /// 是否为非集合，如果为非集合，则取反运算，默认false
        /// </summary>
        public bool IsNot { get; set; } = false;

        /// <summary>
        /// 子条件
        /// </summary>
        public List<FilterField> Fields { get; set; } = new List<FilterField>();

        /// <summary>
        /// 条件组
        /// </summary>
        public List<FilterGroup> Groups { get; set; } = new List<FilterGroup>();
    }
}
