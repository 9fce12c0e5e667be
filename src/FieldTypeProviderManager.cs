/*
 * Turns the type list in AbpLowCodeOption.FieldTypeProviders into provider instances, keeping list
 * order. The list is built on the first read of Providers and then reused, so each provider
 * instance, with the services it holds, lives as long as this singleton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode;

public class FieldTypeProviderManager : IFieldTypeProviderManager, ISingletonDependency
{
    private readonly AbpLowCodeOption _options;
    private readonly Lazy<List<IFieldTypeProvider>> _lazyProviders;

    public ICollection<IFieldTypeProvider> Providers => _lazyProviders.Value;

    public FieldTypeProviderManager(IServiceProvider serviceProvider, IOptions<AbpLowCodeOption> options)
    {
        _options = options.Value;
        // GetRequiredService throws for an unregistered type, and the thread-safe Lazy builds the
        // list only once.
        _lazyProviders = new Lazy<List<IFieldTypeProvider>>(() =>
            _options.FieldTypeProviders.Select(type => serviceProvider.GetRequiredService(type) as IFieldTypeProvider).ToList(), true);
    }
}
