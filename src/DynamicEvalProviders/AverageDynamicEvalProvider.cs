/*
 * Registers an Average formula function. It returns the arithmetic mean of any number of decimal
 * arguments.
 */
using DynamicExpresso;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    /// <summary>
    /// 返回所有数的平均值
    /// </summary>
    public class AverageDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "Average"; }
        public string Title { get => "取平均"; }
        public string Remark { get => "Average(值1,值2)"; }

        public virtual Task SetFunction(Interpreter interpreter)
        {
            // The params delegate lets a formula pass any number of values, not just the two shown
            // in Remark.
            interpreter.SetFunction(Name, new ParamsFunc<decimal, decimal>(Average));
            return Task.CompletedTask;
        }

        internal static decimal Average(params decimal[] number)
        {
            // Enumerable.Average throws InvalidOperationException when no numbers are given.
            // Average(1,2,4) gives 7/3, about 2.333.
            return number.Average();
        }
    }
}
