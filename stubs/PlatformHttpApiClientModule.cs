// Stand-in for the platform's HTTP API client module, whose server can't be had here. Loading it
// lets ABP register the in-memory system-code service of this assembly by its conventions.
using Volo.Abp.Modularity;

namespace IxvoLio.Abp.Platform;

public class PlatformHttpApiClientModule : AbpModule
{
}
