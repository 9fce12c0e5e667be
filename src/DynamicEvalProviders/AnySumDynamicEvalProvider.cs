/*
 * Registers an AnySum formula function. It adds up those trailing decimal arguments that equal the
 * first argument.
 */
using DynamicExpresso;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    /// <summary>
    /// 满足指定值的数的总和
    /// </summary>
    public class AnySumDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "AnySum"; }
        public string Title { get => "满足条件的总和"; }
        public string Remark { get => "AnySum(要比较的值,值1,值2,值n)"; }

        public async Task SetFunction(Interpreter interpreter)
        {
            // The params delegate gathers every argument after the first into the values array.
            interpreter.SetFunction(Name, new DynamicFunc<decimal, decimal, decimal>(AnySum));
            await Task.CompletedTask.ConfigureAwait(false);
        }

        internal static decimal AnySum(decimal condition, decimal[] values)
        {
            // Only values equal to the condition are added, so the result is the condition times
            // the number of matches. AnySum(5,5,3,5) gives 10, and no matches gives 0.
            return values.Where(x => x.Equals(condition)).Sum();
        }
    }
}
