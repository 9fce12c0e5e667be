/*
 * A number field type stored as a big integer. When the display conversion gets a non-blank format
 * option, it formats numeric input with that option. Otherwise, and for parsing, the value passes
 * through unchanged.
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
    /// 内容为数值，包括整数，浮点等，学历专业职称等下拉选择类型也是数值
    /// </summary>
    public class NumberFieldTypeProvider : IFieldTypeProvider, ITransientDependency
    {
        /// <summary>
        /// The id comes from the FieldType enum, which ties this provider to that member.
        /// </summary>
        public int Id { get => (int)FieldType.Number; }

        public string Name { get => "整数"; }

        public SqlDbType DbType { get => SqlDbType.BigInt; }

        public Type CsType => typeof(long);

        public virtual Task<object> StandardAsync(object input, IDictionary<string, string> options = null)
        {
            // Formatting happens only when a "format" option exists and is not blank. In every
            // other case the input is returned as it is.
            if (options != null && options.ContainsKey("format") && !options["format"].IsNullOrWhiteSpace())
            {
                // Input whose text does not parse as a decimal skips formatting and is returned
                // unchanged.
                if (input != null && !input.ToString().IsNullOrWhiteSpace() && decimal.TryParse(input.ToString(), out decimal number))
                {
                    // The result becomes a string formatted in the current culture. For example,
                    // format "{0:N2}" with 1234.5 gives "1,234.50" in a culture using comma
                    // grouping.
                    return Task.FromResult<object>(string.Format(options["format"], number));
                }
            }
            return Task.FromResult(input);
        }

        public Task<object> ParserAsync(object input, IDictionary<string, string> options = null)
        {
            // Input is stored exactly as received, with no validation or conversion.
            return Task.FromResult(input);
        }
    }
}
