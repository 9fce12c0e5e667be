/*
 * Registers a conditional formula function under the upper-case name IF. It returns its second
 * argument when the condition is true and its third otherwise.
 */
using DynamicExpresso;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    /// <summary>
    /// 如果，条件判断
    /// </summary>
    public class IfDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "IF"; }
        public string Title { get => "如果"; }
        public string Remark { get => "IF(条件判断,为真的值,为假的值)"; }
 

        public virtual Task SetFunction(Interpreter interpreter)
        {
            object If(bool a, object b, object c)
            {
                // Both branch values are plain arguments, so the formula evaluates both before the
                // choice is made. Only the returned one is passed on.
                if (!a) return c;
                return b;
            }

            // The result is typed object, so callers may need to convert it back to a concrete
            // type.
            interpreter.SetFunction(Name, (Func<bool, object, object, object>)If);
            return Task.CompletedTask;
        }
    }
}
