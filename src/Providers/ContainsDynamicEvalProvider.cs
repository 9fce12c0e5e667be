/*
 * Registers a string containment check named "Contains" on a DynamicExpresso interpreter, so
 * evaluated expressions can call Contains(source, value) to get a bool.
 */
using DynamicExpresso;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.Providers
{
    public class ContainsDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name => "Contains";
        public string Title => "字符包含";
        public string Remark => "Contains(原字符串,字符串)";
        public Task SetFunction(Interpreter interpreter)
        {
            // string.Contains is ordinal and case-sensitive, so Contains("Abc","a") is false; a
            // null argument throws when the expression runs.
            Func<string, string, bool> func = (a, b) => a.Contains(b);
            interpreter.SetFunction(this.Name, func);
            return Task.CompletedTask;
        }
    }
}
