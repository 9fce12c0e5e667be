/*
 * A plain text field type mapped to VarChar and a C# string. Values pass through both conversions
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.FieldTypeProviders
{
    /// <summary>
    /// 文本内容的字段类型
    /// </summary>
    public class VarcharFieldTypeProvider : IFieldTypeProvider, ITransientDependency
    {
        public int Id { get => (int)FieldType.Varchar; }

        public string Name { get => "文本"; }

        /// <summary>
        /// VarChar sets this type apart from the long-text type, which uses SqlDbType.Text.
        /// </summary>
        public SqlDbType DbType { get => SqlDbType.VarChar; }

        public Type CsType => typeof(string);

        /// <summary>
        /// Display conversion returns the stored value exactly as it is.
        /// </summary>
        public virtual Task<object> StandardAsync(object input, IDictionary<string, string> options = null)
        {
            return Task.FromResult(input);
        }

        /// <summary>
        /// Input is stored without trimming, validation or length checks.
        /// </summary>
        public Task<object> ParserAsync(object input, IDictionary<string, string> options = null)
        {
            return Task.FromResult(input);
        }
    }
}
