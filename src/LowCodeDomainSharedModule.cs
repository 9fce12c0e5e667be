using Volo.Abp.Modularity;

namespace IxvoLio.Abp.LowCode;

/// <summary>
/// The shared domain module the core module depends on; it registers nothing of its own.
/// </summary>
public class LowCodeDomainSharedModule : AbpModule
{
}
