// Stand-in for the platform's system-code service contract: only the members this library calls.
using System.Threading.Tasks;

namespace IxvoLio.Abp.Platform.SysCodes;

public interface ISysCodeAppService
{
    /// <summary>
    /// The code with this id, or null when there is none.
    /// </summary>
    Task<SysCodeDto> GetAsync(long id);

    /// <summary>
    /// The code with this name in the group groupId, or null when there is none.
    /// </summary>
    Task<SysCodeDto> GetByNameAsync(string name, long groupId);
}
