/*
 * Registers a Contains formula function that reports whether the first string contains the second.
 */
using DynamicExpresso;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.DynamicEvalProviders
{
    /// <summary>
    /// 字符串是否有包含的
    /// </summary>
    public class ContainsDynamicEvalProvider : IDynamicEvalProvider, ITransientDependency
    {
        public string Name { get => "Contains"; }
        public string Title { get => "字符包含"; }
        public string Remark { get => "Contains(原字符串,字符串)"; }

        public virtual Task SetFunction(Interpreter interpreter)
        {
            // The explicit Func cast picks the delegate type that is registered under Name.
            interpreter.SetFunction(Name, (Func<string, string, bool>)Contains);
            return Task.CompletedTask;
        }

        internal static bool Contains(string a, string b)
        {
            // The match is ordinal and case-sensitive. An empty second string gives true. A null
            // first string throws NullReferenceException, and a null second string throws
            // ArgumentNullException.
            return a.Contains(b);
        }
    }
}
