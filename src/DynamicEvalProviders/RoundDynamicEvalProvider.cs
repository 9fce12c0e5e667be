/*
 * Registers a Round formula function. It rounds a decimal to a given number of places, and a
 * midpoint always goes away from zero.
 */
using DynamicExpresso;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    public class RoundDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "Round"; }
        public string Title { get => "四舍五入到几位"; }
        public string Remark { get => "Round(值,四舍五入到几位)"; }

        public Task SetFunction(Interpreter interpreter)
        {
            interpreter.SetFunction(Name, (Func<decimal, int, decimal>)Round);
            return Task.CompletedTask;
        }

        internal static decimal Round(decimal number, int decimals)
        {
            // AwayFromZero makes 2.5 become 3 and -2.5 become -3, and Round(1.245,2) gives 1.25. A
            // places value outside 0 to 28 throws ArgumentOutOfRangeException.
            return Math.Round(number, decimals, MidpointRounding.AwayFromZero);
        }
    }
}
