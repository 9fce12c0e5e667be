/*
 * Converts boolean field values between stored and display form: StandardAsync shows 是 for 1 or
 * true and 否 for any other integer or false, and ParserAsync maps true, false, 是 and 否 back to 1
 * or 0. Any input it does not recognize comes back unchanged.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.DependencyInjection;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.FieldTypeProviders;

public class BoolFieldTypeProvider : IFieldTypeProvider,ITransientDependency
{
    public int Id => (int)FieldType.Bool;
    public string Name => "布尔";
    public SqlDbType DbType => SqlDbType.Bit;

    public Type CsType => typeof(Boolean);

    public virtual async Task<object> StandardAsync(object input,
        System.Collections.Generic.IDictionary<string, string> options = null)
    {
        if (input != null && input.ToString().IsNullOrWhiteSpace() == false)
        {
            // The integer test runs first, so "1" gives 是 while "2", "0" and "-1" all give 否.
            if (long.TryParse(input.ToString(), out var longboolean))
            {
                return longboolean == 1 ? "是" : "否";
            }
        }
        if (input != null && input.ToString().IsNullOrWhiteSpace() == false)
        {
            // bool.TryParse ignores case and surrounding whitespace, so "True" gives 是.
            if (bool.TryParse(input.ToString(), out var boolean))
            {
                return boolean ? "是" : "否";
            }
        }
        

        return input;
    }

    public async Task<object> ParserAsync(object input,
        System.Collections.Generic.IDictionary<string, string> options = null)
    {
        // Parsing returns an int, not a bool; "1" matches none of these tests and is returned
        // unchanged as the string "1", and the Trim calls let " 是 " map to 1.
        if (input != null && input.ToString().IsNullOrWhiteSpace() == false)
        {
            if (bool.TryParse(input.ToString(), out var result))
            {
                return result ? 1 : 0;
            }

            if (input.ToString().Trim() == "是")
            {
                return 1;
            }

            if (input.ToString().Trim() == "否")
            {
                return 0;
            }
        }

        return input;
    }
}
