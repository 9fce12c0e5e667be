/*
 * Converts multi-select values between semicolon-separated system code ids and semicolon-separated
 * code names, looking each one up through ISysCodeAppService, one awaited call at a time.
 * StandardAsync needs no options, while ParserAsync needs the code group id in options["syscode"].
 * Inputs that are null or blank pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.DependencyInjection;
using IxvoLio.Abp.Platform.SysCodes;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.FieldTypeProviders;

public class CheckboxFieldTypeProvider : IFieldTypeProvider,ITransientDependency
{
    private readonly ISysCodeAppService _sysCodeAppService;

    public CheckboxFieldTypeProvider(ISysCodeAppService sysCodeAppService)
    {
        _sysCodeAppService = sysCodeAppService;
    }
    public int Id => (int)FieldType.Checkbox;
    public string Name => "多选";
    public SqlDbType DbType => SqlDbType.VarChar;

    public Type CsType => typeof(string);

    public virtual async Task<object> StandardAsync(object input,
        System.Collections.Generic.IDictionary<string, string> options = null)
    {
        // Example: for "3;;x;7", where code 3 is named Red and code 7 does not exist, the empty
        // entry, x, and any id of zero or less are skipped, and the result is "Red"; if nothing
        // resolves, the result is an empty string, not the input.
        if (input != null && input.ToString().IsNullOrWhiteSpace() == false)
        {
            var result = new List<string>();
            var values = input.ToString().Split(new char[] { ';' });   
            foreach (var value in values)
            {
                if (value.IsNullOrWhiteSpace() == false &&
                    long.TryParse(value, out var codeId) && codeId > 0)
                {
                    var code = await _sysCodeAppService.GetAsync(codeId).ConfigureAwait(false);
                    // A null code makes the comparison null rather than false, so missing codes
                    // and codes with blank names are both dropped.
                    if (code?.Name.IsNullOrWhiteSpace() == false)
                    {
                        result.Add(code.Name);
                    }
                }
            }
            return  string.Join(";",result);
        }

        return input;
    }

    public async Task<object> ParserAsync(object input,
        System.Collections.Generic.IDictionary<string, string> options = null)
    {
        // Without a positive numeric "syscode" option or with a blank input, the input is returned
        // unchanged; otherwise names are looked up only inside that code group.
        if (options?.ContainsKey("syscode") == true && options["syscode"].IsNullOrWhiteSpace() == false &&
            input != null && input.ToString().IsNullOrWhiteSpace() == false &&
            long.TryParse(options["syscode"], out var groupId) && groupId > 0)
        {
            // Entries are not trimmed, so "Red; Blue" looks up " Blue"; names with no match in the
            // group are dropped from the id list.
            var values = input.ToString().Split(new char[] { ';' });
            var result = new List<long>();
            foreach (var value in values)
            {
                var code = await _sysCodeAppService.GetByNameAsync(value, groupId).ConfigureAwait(false);
                if (code != null)
                {
                    result.Add(code.Id);
                }
            }
            
            return string.Join(";",result);
        }

        return input;
    }
}
