/*
 * Registers an Int formula function that drops the fractional part of a decimal.
 */
using DynamicExpresso;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    /// <summary>
    /// 获取整数部分
    /// </summary>
    public class IntDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "Int"; }
        public string Title { get => "获取整数部分"; }
        public string Remark { get => "Int(值)"; }
 

        public Task SetFunction(Interpreter interpreter)
        {
            int Int(decimal number)
            {
                // The cast truncates toward zero, so 3.7 gives 3 and -3.7 gives -3. Values outside
                // the int range throw OverflowException.
                return (int)number;
            }

            // The explicit Func cast supplies the delegate type that registration needs.
            interpreter.SetFunction(Name, (Func<decimal, int>)Int);
            return Task.CompletedTask;
        }
    }
}
