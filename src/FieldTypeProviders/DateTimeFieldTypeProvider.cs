/*
 * Date field type stored as DateTime: StandardAsync formats a parsable date with options["format"]
 * and otherwise returns the input, while ParserAsync always returns the input unchanged.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.DependencyInjection;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.FieldTypeProviders;

public class DateTimeFieldTypeProvider : IFieldTypeProvider,ITransientDependency
{
    public int Id => (int)FieldType.Datetime;
    public string Name => "日期";
    public SqlDbType DbType => SqlDbType.DateTime;

    public Type CsType => typeof(DateTime);

    public virtual  Task<object> StandardAsync(object input,
        System.Collections.Generic.IDictionary<string, string> options = null)
    {
        // The date is parsed with the current culture, and the format is used as a composite
        // string for string.Format, so it must hold a placeholder such as {0:yyyy-MM-dd}; a bare
        // yyyy-MM-dd has no placeholder and is returned as literal text.
        if (options != null && options.ContainsKey("format") && options["format"].IsNullOrWhiteSpace() == false &&
            input != null
            && input.ToString().IsNullOrWhiteSpace() == false && DateTime.TryParse(input.ToString(), out var date))
        {
            return Task.FromResult<object>( string.Format(options["format"], date));
        }

        return Task.FromResult(input);
    }

    public Task<object> ParserAsync(object input, System.Collections.Generic.IDictionary<string, string> options = null)
    {
        return Task.FromResult(input);
    }
}
