/*
 * Registers a Count formula function. It returns how many arguments were passed, whatever their
 * values.
 */
using DynamicExpresso;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    /// <summary>
    /// 统计参数的个数
    /// </summary>
    public class CountDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "Count"; }
        public string Title { get => "个数汇总"; }
        public string Remark { get => "Count(值1，值2,值n)"; }

        public Task SetFunction(Interpreter interpreter)
        {
            int Count(params decimal[] number)
            {
                // Only the array length is used, so Count(5,0,7) gives 3 and a call with no
                // arguments gives 0. Each argument must still convert to decimal.
                return number.Length;
            }

            // The params delegate allows any number of arguments.
            interpreter.SetFunction(Name, (ParamsFunc<decimal, int>)Count);
            return Task.CompletedTask;
        }
    }
}
