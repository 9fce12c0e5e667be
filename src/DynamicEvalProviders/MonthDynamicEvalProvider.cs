/*
 * Registers a Month formula function that parses a date string and returns its month number.
 */
using DynamicExpresso;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    /// <summary>
    /// 获取时间的月份
    /// </summary>
    public class MonthDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "Month"; }
        public string Title { get => "月"; }
        public string Remark { get => "Month(值)"; }

        public Task SetFunction(Interpreter interpreter)
        {
            int Month(string a)
            {
                // The result runs from 1 to 12. DateTime.Parse follows the current culture and
                // throws on null or unparseable text.
                return DateTime.Parse(a).Month;
            }

            // The explicit Func cast supplies the delegate type that registration needs.
            interpreter.SetFunction(Name, (Func<string, int>)Month);
            return Task.CompletedTask;
        }
    }
}
