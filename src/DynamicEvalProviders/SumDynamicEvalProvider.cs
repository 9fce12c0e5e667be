/*
 * Registers a Sum formula function. It adds any number of decimal arguments.
 */
using DynamicExpresso;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    /// <summary>
    /// 返回所有数之和
    /// </summary>
    public class SumDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "Sum"; }
        public string Title { get => "之和"; }
        public string Remark { get => "Sum(值,值)"; }

        public Task SetFunction(Interpreter interpreter)
        {
            // The params delegate collects every formula argument into one array.
            interpreter.SetFunction(Name, new ParamsFunc<decimal, decimal>(Sum));
            return Task.CompletedTask;
        }

        internal static decimal Sum(params decimal[] number)
        {
            // An empty argument list gives 0. Sum(1.5,2,3) gives 6.5. A total beyond the decimal
            // range throws OverflowException.
            return number.Sum();
        }
    }
}
