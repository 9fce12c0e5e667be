/*
 * Registers an AnyCount formula function that counts how many of the trailing arguments equal the
 * first one. All trailing arguments are collected into one array.
 */
using DynamicExpresso;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    /// <summary>
    /// 此对象值满足指定值的数量
    /// </summary>
    public class AnyCountDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "AnyCount"; }
        public string Title { get => "满足条件的个数"; }
        public string Remark { get => "AnyCount(要比较的值,值1,值2,值n)"; }

        public async Task SetFunction(Interpreter interpreter)
        {
            // The params delegate lets the formula pass any number of values after the one being
            // compared.
            interpreter.SetFunction(Name, new DynamicFunc<object, object, int>(AnyCount));
            await Task.CompletedTask.ConfigureAwait(false);
        }

        internal static int AnyCount(object condition, object[] values)
        {
            // Each element's own Equals is used, so a boxed int never equals a boxed long or
            // double. A null element throws. No values gives 0, and AnyCount(2,1,2,2) gives 2.
            return values.Count(x => x.Equals(condition));
        }
    }
}
