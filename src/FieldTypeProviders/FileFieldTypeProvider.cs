/*
 * File field type kept as text with CsType string; both conversions give the input back unchanged,
 * with no options read.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.FieldTypeProviders;

public class FileFieldTypeProvider : IFieldTypeProvider,ITransientDependency
{
    public int Id => (int)FieldType.Files;
    public string Name => "文件";
    public SqlDbType DbType => SqlDbType.Text;

    public Type CsType => typeof(string);

    public virtual Task<object> StandardAsync(object input, System.Collections.Generic.IDictionary<string, string> options = null)
    {
        return Task.FromResult(input);
    }

    public Task<object> ParserAsync(object input, System.Collections.Generic.IDictionary<string, string> options = null)
    {
        return Task.FromResult(input);
    }
}
