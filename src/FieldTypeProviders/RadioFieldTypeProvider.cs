/*
 * A single-choice field type stored as the big integer id of a system code. For display, an id is
 * turned into the code's name. For input, a name is turned back into an id within the code group
 * given by the "syscode" option. Anything that cannot be mapped passes through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using IxvoLio.Abp.Platform.SysCodes;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.FieldTypeProviders
{
    /// <summary>
    /// 内容为数值，包括整数，浮点等，学历专业职称等下拉选择类型也是数值
    /// </summary>
    public class RadioFieldTypeProvider : IFieldTypeProvider, ITransientDependency
    {
        /// <summary>
        /// The system code service resolves ids to names and names to ids for both conversions.
        /// </summary>
        private readonly ISysCodeAppService _sysCodeAppService;

        public RadioFieldTypeProvider(ISysCodeAppService sysCodeAppService)
        {
            _sysCodeAppService = sysCodeAppService;
        }

        public int Id { get => (int)FieldType.Radio; }

        public string Name { get => "单选"; }

        public SqlDbType DbType { get => SqlDbType.BigInt; }

        public Type CsType => typeof(long);

        /// <summary>
        /// A positive id becomes the code's name, or null if no code has that id. An id of zero
        /// becomes null. A negative number or non-numeric input is returned unchanged.
        /// </summary>
        public virtual async Task<object> StandardAsync(object input, IDictionary<string, string> options = null)
        {
            //提取值存储到字典值
            if (input != null && !input.ToString().IsNullOrWhiteSpace() && long.TryParse(input.ToString(), out long codeId))
            {
                if (codeId > 0) //如果是字典值ID，提取名称显示
                {
                    // Each display of a positive id makes one service lookup.
                    var sysCode = await _sysCodeAppService.GetAsync(codeId).ConfigureAwait(false);
                    return sysCode?.Name;
                }
                else if (codeId == 0) //无效的值
                {
                    return null;
                }
            }
            return input;
        }

        /// <summary>
        /// The input is looked up by its name only when a "syscode" option is given and both the
        /// option and the input are non-blank.
        /// </summary>
        public async Task<object> ParserAsync(object input, IDictionary<string, string> options = null)
        {
            //提取值存储到字典值
            if (options != null && options.ContainsKey("syscode") && !options["syscode"].IsNullOrWhiteSpace() && input != null && !input.ToString().IsNullOrWhiteSpace())
            {
                // The group option must parse as a positive long. Otherwise no lookup is made and
                // the input is returned as it is.
                if (long.TryParse(options["syscode"], out long groupId) && groupId > 0)
                {
                    // The lookup is by the input text within that group. For example, "Bachelor"
                    // with group 12 gives that code's id if one exists.
                    var sysCode = await _sysCodeAppService.GetByNameAsync(input.ToString(), groupId).ConfigureAwait(false);
                    if (sysCode != null)
                    {
                        return sysCode.Id;
                    }
                }
            }
            // If no code is found, the raw text is returned instead of an id.
            return input;
        }
    }
}
