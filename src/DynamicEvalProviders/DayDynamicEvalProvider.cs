/*
 * Registers a Day formula function that parses a date string and returns its day of the month.
 */
using DynamicExpresso;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    /// <summary>
    /// 获取时间的天数
    /// </summary>
    public class DayDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "Day"; }
        public string Title { get => "天"; }
        public string Remark { get => "Day(值)"; }

        public Task SetFunction(Interpreter interpreter)
        {
            int Day(string a)
            {
                // The result runs from 1 to 31. DateTime.Parse follows the current culture and
                // throws on null or unparseable text.
                return DateTime.Parse(a).Day;
            }

            // The explicit Func cast supplies the delegate type that registration needs.
            interpreter.SetFunction(Name, (Func<string, int>)Day);
            return Task.CompletedTask;
        }
    }
}
