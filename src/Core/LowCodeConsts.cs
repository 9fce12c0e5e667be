/*
 * Shared constants: a placeholder pattern and the names of the extension fields.
 */
namespace IxvoLio.Abp.LowCode.Core;

public static class LowCodeConsts
{
    /// <summary>
    /// Matches a dollar sign and an opening brace, one or more word characters, then a closing
    /// brace, as in ${userId}.
    /// </summary>
    public static readonly string DataRuleParameterPattern = @"\$\{\w+\}";

    public enum ExtendField
    {
        ID,
        PARENTID,
        OWNER,
        OWNEROUID,
        SORTINDEX,
        FLAG,
        MODIFIERFKID,
        ADAPTER,
        ADAPTERFKID,
        CREATORID,
        CREATIONTIME,
        LASTMODIFIERID,
        LASTMODIFICATIONTIME,
        ISDELETED,
        DELETERID,
        DELETIONTIME
    }
}
