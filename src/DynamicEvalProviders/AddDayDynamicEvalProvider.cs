/*
 * Registers an AddDay formula function on the interpreter. It parses a date string, moves it by a
 * whole number of days and returns the result as text in one fixed year-month-day
 * hour:minute:second form.
 */
using DynamicExpresso;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    /// <summary>
    /// 添加天，固定返回时间格式
    /// </summary>
    public class AddDayDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "AddDay"; }
        public string Title { get => "添加天数"; }
        public string Remark { get => "AddDay(原值,天数)"; }

        public virtual Task SetFunction(Interpreter interpreter)
        {
            string AddDay(string a, int b)
            {
                // DateTime.Parse uses the current culture and throws if the text is null or not a
                // date.
                DateTime d = DateTime.Parse(a);
                // A negative day count moves the date back.
                d = d.AddDays(b);
                return d.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // The cast gives the local function a concrete delegate type, which the interpreter
            // needs to register it.
            interpreter.SetFunction(Name, (Func<string, int, string>)AddDay);
            return Task.CompletedTask;
        }
    }
}
