using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// 数据规则
    /// </summary>
    public class DataRule
    {
        /// <summary>
        /// 数据规则类型
        /// </summary>
        public DataRuleType DataRuleType { get; set; }

        /// <summary>
        /// 规则名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 表达式，用于验证
        /// </summary>
        public string Expression { get; set; }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Tips { get; set; }

        /// <summary>
        /// 错误提示信息
        /// </summary>
        public string ErrorTips { get; set; }

        /// <summary>
        /// 前端脚本
        /// </summary>
        public string Front { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int SortIndex { get; set; }
    }
}
