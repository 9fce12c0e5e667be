/*
 * Registers a Min formula function. It returns the smallest decimal among any number of arguments,
 * which a local function computes.
 */
using DynamicExpresso;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    /// <summary>
    /// 返回两个数中比较小的数
    /// </summary>
    public class MinDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "Min"; }
        public string Title { get => "最小值"; }
        public string Remark { get => "Min(值,另一个值)"; }

        public virtual Task SetFunction(Interpreter interpreter)
        {
            // Returns the smallest value. An empty argument list throws.
            decimal Min(params decimal[] number)
            {
                return number.Min();
            }

            // The cast to the params delegate lets a formula pass any number of values, even
            // though Remark shows only two. It also gives the local function the delegate type
            // that the interpreter's SetFunction needs.
            interpreter.SetFunction(Name, (ParamsFunc<decimal, decimal>)Min);
            return Task.CompletedTask;
        }
    }
}
