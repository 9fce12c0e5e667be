/*
 * Turns the type list in AbpLowCodeOption.DynamicEvalProviders into provider instances, keeping
 * list order. The list is built only when Providers is first read, and the same instances are
 * returned for the rest of this singleton's life.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode;

public class DynamicEvalProviderManager : IDynamicEvalProviderManager, ISingletonDependency
{
    private readonly AbpLowCodeOption _options;
    private readonly Lazy<List<IDynamicEvalProvider>> _lazyProviders;

    public ICollection<IDynamicEvalProvider> Providers => _lazyProviders.Value;

    public DynamicEvalProviderManager(IServiceProvider serviceProvider, IOptions<AbpLowCodeOption> options)
    {
        _options = options.Value;
        // GetRequiredService throws if a listed type is not registered; the true argument makes
        // the Lazy thread-safe, so concurrent first reads build just one list.
        _lazyProviders = new Lazy<List<IDynamicEvalProvider>>(() =>
            _options.DynamicEvalProviders.Select(type => serviceProvider.GetRequiredService(type) as IDynamicEvalProvider).ToList(), true);
    }
}
