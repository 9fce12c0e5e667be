/*
 * Registers the expression function providers and field type providers that the low-code layer
 * uses, by adding their types to the lists in AbpLowCodeOption during ConfigureServices. Only
 * types are recorded here: DynamicEvalProviderManager and FieldTypeProviderManager later resolve
 * each listed type from the container, so every type added must also be resolvable as a service.
 * DependsOn makes ABP configure the platform HTTP API client module and the shared domain module
 * before this one.
 */
using DynamicExpresso;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using IxvoLio.Abp.Platform;
using IxvoLio.Abp.LowCode.DynamicEvalProviders;
using IxvoLio.Abp.LowCode.FieldTypeProviders;

namespace IxvoLio.Abp.LowCode;

[DependsOn(typeof(PlatformHttpApiClientModule),typeof(LowCodeDomainSharedModule) ) ]
public class AbpLowCodeCoreModule:AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLowCodeOption>(options =>
        {
            // List order is kept, and DynamicEval calls each provider's SetFunction on a fresh
            // interpreter in exactly this order.
            options.DynamicEvalProviders.Add<ContainsDynamicEvalProvider>();
            options.DynamicEvalProviders.Add<AddDayDynamicEvalProvider>();
            options.DynamicEvalProviders.Add<AverageDynamicEvalProvider>();
            options.DynamicEvalProviders.Add<DayDynamicEvalProvider>();
            options.DynamicEvalProviders.Add<IfDynamicEvalProvider>();
            options.DynamicEvalProviders.Add<MaxDynamicEvalProvider>();
            options.DynamicEvalProviders.Add<MinDynamicEvalProvider>();
            options.DynamicEvalProviders.Add<MonthDynamicEvalProvider>();
            options.DynamicEvalProviders.Add<YearDynamicEvalProvider>();
            options.DynamicEvalProviders.Add<SumDynamicEvalProvider>();
            options.DynamicEvalProviders.Add<AnyCountDynamicEvalProvider>();
            options.DynamicEvalProviders.Add<AnySumDynamicEvalProvider>();
            options.DynamicEvalProviders.Add<CountDynamicEvalProvider>();
            options.DynamicEvalProviders.Add<IntDynamicEvalProvider>();
            options.DynamicEvalProviders.Add<RoundDynamicEvalProvider>();
            
            // FieldTypeProviderManager resolves these and exposes them in this same order; each
            // provider carries its own Id, DbType and CsType.
            options.FieldTypeProviders.Add<VarcharFieldTypeProvider>();
            options.FieldTypeProviders.Add<TextFieldTypeProvider>();
            options.FieldTypeProviders.Add<NumberFieldTypeProvider>();
            options.FieldTypeProviders.Add<DateTimeFieldTypeProvider>();
            options.FieldTypeProviders.Add<BoolFieldTypeProvider>();
            options.FieldTypeProviders.Add<RadioFieldTypeProvider>();
            options.FieldTypeProviders.Add<CheckboxFieldTypeProvider>();
            options.FieldTypeProviders.Add<FileFieldTypeProvider>();
            options.FieldTypeProviders.Add<DecimalFieldTypeProvider>();
        });
    }
}
