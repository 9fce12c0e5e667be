/*
 * Decimal field type: StandardAsync formats a parsable number with options["format"] and otherwise
 * returns the input, while ParserAsync returns the input unchanged. Id is the literal 8.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.FieldTypeProviders;

public class DecimalFieldTypeProvider : IFieldTypeProvider,ITransientDependency
{
    public int Id => 8;
    public string Name => "小数";
    public SqlDbType DbType => SqlDbType.Decimal;

    public Type CsType => typeof(decimal);

    public virtual Task<object> StandardAsync(object input, System.Collections.Generic.IDictionary<string, string> options = null)
    {
        // Parsing and formatting use the current culture, and the format is a composite string:
        // "{0:N2}" turns 1234.5 into 1,234.50 under an en-US culture.
        if (options != null && options.ContainsKey("format") && options["format"].IsNullOrWhiteSpace() == false &&
            input != null
            && input.ToString().IsNullOrWhiteSpace() == false && decimal.TryParse(input.ToString(), out var number))
        {
            return Task.FromResult<object>( string.Format(options["format"], number));
        }

        return Task.FromResult( input);
    }

    public Task<object> ParserAsync(object input, System.Collections.Generic.IDictionary<string, string> options = null)
    {
        return Task.FromResult(input);
    }
}
