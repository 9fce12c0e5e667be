// Stand-in for the platform's system-code service, which runs on a server that can't be had here.
// It keeps the code table in memory, read from the host's configuration section "SysCodes" (a list
// of Id, ParentId, Name).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.Platform.SysCodes;

public class SysCodeAppService : ISysCodeAppService, ITransientDependency
{
    private readonly List<SysCodeDto> _codes;

    public SysCodeAppService(IConfiguration configuration)
    {
        _codes = configuration.GetSection("SysCodes").Get<List<SysCodeDto>>() ?? new List<SysCodeDto>();
    }

    public Task<SysCodeDto> GetAsync(long id)
    {
        return Task.FromResult(_codes.FirstOrDefault(code => code.Id == id));
    }

    public Task<SysCodeDto> GetByNameAsync(string name, long groupId)
    {
        return Task.FromResult(_codes.FirstOrDefault(code => code.ParentId == groupId && code.Name == name));
    }
}
