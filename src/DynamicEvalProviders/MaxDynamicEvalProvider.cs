/*
 * Registers a Max formula function. It returns the largest of any number of decimal arguments.
 */
using DynamicExpresso;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    /// <summary>
    /// 返回两个数中比较大的数
    /// </summary>
    public class MaxDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "Max"; }
        public string Title { get => "最大值"; }
        public string Remark { get => "Max(值,另一个值)"; }

        public virtual Task SetFunction(Interpreter interpreter)
        {
            // Although Remark shows two values, the params delegate accepts any count.
            interpreter.SetFunction(Name, new ParamsFunc<decimal, decimal>(Max));
            return Task.CompletedTask;
        }

        internal static decimal Max(params decimal[] number)
        {
            // Enumerable.Max throws InvalidOperationException when no arguments are passed.
            // Max(3,9,-1) gives 9.
            return number.Max();
        }
    }
}
