using DynamicExpresso;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// 动态执行字符串实现接口
    /// </summary>
    public interface IDynamicEval
    {
        /// <summary>
        /// 执行过滤器返回是否满足
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="inputs"></param>
        /// <returns></returns>
        bool FilterEval(List<QueryGroup> filter, ICollection<DynamicData> inputs);

        /// <summary>
        /// 执行过滤器返回是否满足
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="inputs"></param>
        /// <returns></returns>
        bool FilterEval(List<QueryGroup> filter, Dictionary<string, object> inputs);

        /// <summary>
        /// 执行公式并返回泛型，公式错误返回默认值
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="inputs"></param>
        /// <returns></returns>
        Task<T> Eval<T>(string expression, ICollection<DynamicData> inputs);

        /// <summary>
        /// 执行公式并返回泛型，公式错误返回默认值
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="resultType">typeof(int)</param>
        /// <param name="inputs"></param>
        /// <returns></returns>
        Task<object> Eval(string expression, Type resultType, ICollection<DynamicData> inputs);
    }

    /// <summary>
    /// 动态解析公式所有函数/方法的扩展提供器
    /// </summary>
    public interface IDynamicEvalProvider : ITransientDependency
    {
        /// <summary>
        /// Name is the identifier that formulas call, so it must be unique among the registered
        /// providers.
        /// </summary>
        string Name { get; }

        string Title { get; }

        string Remark { get; }

        /// <summary>
        /// 注册执行的函数
        /// </summary>
        /// <param name="interpreter"></param>
        /// <returns></returns>
        Task SetFunction(Interpreter interpreter);
    }

    public interface IDynamicEvalProviderManager
    {
        ICollection<IDynamicEvalProvider> Providers { get; }
    }
}
