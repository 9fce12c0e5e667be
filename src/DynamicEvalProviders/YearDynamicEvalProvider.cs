/*
 * Registers a Year formula function that parses a date string and returns its four-digit year.
 */
using DynamicExpresso;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    /// <summary>
    /// 获取时间的年
    /// </summary>
    public class YearDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "Year"; }
        public string Title { get => "年"; }
        public string Remark { get => "Year(值)"; }

        public Task SetFunction(Interpreter interpreter)
        {
            int Year(string a)
            {
                // DateTime.Parse follows the current culture and throws on null or unparseable
                // text, which stops evaluation of the formula.
                return DateTime.Parse(a).Year;
            }

            // The explicit Func cast supplies the delegate type that registration needs.
            interpreter.SetFunction(Name, (Func<string, int>)Year);
            return Task.CompletedTask;
        }
    }
}
