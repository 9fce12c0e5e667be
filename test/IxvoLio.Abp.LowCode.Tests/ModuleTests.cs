/*
 * Checks that both provider managers list their providers in a fixed order: the formula functions
 * by Name and the field-type providers by concrete type.
 */
using System.Linq;
using IxvoLio.Abp.LowCode.FieldTypeProviders;
using Xunit;

namespace IxvoLio.Abp.LowCode.Tests;

[Collection("Abp")]
public class ModuleTests(AbpFixture fixture)
{
    [Fact]
    public void Managers_give_the_registered_providers_in_order()
    {
        // The expected order is exact, so adding or reordering a provider means updating this
        // list.
        Assert.Equal(
            new[] { "Contains", "AddDay", "Average", "Day", "IF", "Max", "Min", "Month", "Year", "Sum", "AnyCount", "AnySum", "Count", "Int", "Round" },
            fixture.Get<IDynamicEvalProviderManager>().Providers.Select(p => p.Name));
        Assert.Equal(
            new[]
            {
                typeof(VarcharFieldTypeProvider), typeof(TextFieldTypeProvider), typeof(NumberFieldTypeProvider),
                typeof(DateTimeFieldTypeProvider), typeof(BoolFieldTypeProvider), typeof(RadioFieldTypeProvider),
                typeof(CheckboxFieldTypeProvider), typeof(FileFieldTypeProvider), typeof(DecimalFieldTypeProvider)
            },
            fixture.Get<IFieldTypeProviderManager>().Providers.Select(p => p.GetType()));
    }
}
