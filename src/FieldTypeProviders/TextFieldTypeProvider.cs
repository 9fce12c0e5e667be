/*
 * A long-text field type mapped to the database Text type and a C# string. Both conversions return
 * the input unchanged.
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
    /// 长文本内容，无长度限制
    /// </summary>
    public class TextFieldTypeProvider : IFieldTypeProvider, ITransientDependency
    {
        public int Id { get => (int)FieldType.NText; }

        public string Name { get => "长文本"; }

        /// <summary>
        /// SqlDbType.Text is used, not VarChar, so content has no declared length limit.
        /// </summary>
        public SqlDbType DbType { get => SqlDbType.Text; }

        public Type CsType => typeof(string);

        /// <summary>
        /// Display conversion passes the stored value through with no formatting.
        /// </summary>
        public virtual Task<object> StandardAsync(object input, IDictionary<string, string> options = null)
        {
            return Task.FromResult(input);
        }

        /// <summary>
        /// Input is stored as received, with no trimming or length check.
        /// </summary>
        public Task<object> ParserAsync(object input, IDictionary<string, string> options = null)
        {
            return Task.FromResult(input);
        }
    }
}
