/*
 * Resolves each field-type provider from the manager and checks both directions. StandardAsync
 * turns a stored value into display text, and ParserAsync turns entered text back into a stored
 * value. Code-based providers look names up in code group 1 of the fixture's table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.FieldTypeProviders;
using Xunit;

namespace IxvoLio.Abp.LowCode.Tests;

[Collection("Abp")]
public class FieldTypeTests(AbpFixture fixture)
{
    private static readonly Dictionary<string, string> CityGroup = new() { ["syscode"] = "1" };

    private T Provider<T>() => fixture.Get<IFieldTypeProviderManager>().Providers.OfType<T>().Single();

    private static Dictionary<string, string> Format(string format) => new() { ["format"] = format };

    [Fact]
    public async Task Bool_shows_是_否_and_stores_1_0()
    {
        var provider = Provider<BoolFieldTypeProvider>();

        Assert.Equal("是", await provider.StandardAsync(1));
        // The text false is accepted, as well as the number 1 above.
        Assert.Equal("否", await provider.StandardAsync("false"));
        Assert.Equal(1, await provider.ParserAsync("是"));
        Assert.Equal(0, await provider.ParserAsync("否"));
    }

    [Fact]
    public async Task Radio_turns_a_code_id_into_its_name_and_back()
    {
        var provider = Provider<RadioFieldTypeProvider>();

        Assert.Equal("上海", await provider.StandardAsync(12L));
        Assert.Equal(13L, await provider.ParserAsync("广州", CityGroup));
        // A name missing from group 1 comes back unchanged instead of as an id.
        Assert.Equal("深圳", await provider.ParserAsync("深圳", CityGroup));
    }

    [Fact]
    public async Task Checkbox_turns_code_ids_into_names_and_back_dropping_unknown_names()
    {
        var provider = Provider<CheckboxFieldTypeProvider>();

        Assert.Equal("北京;广州", await provider.StandardAsync("11;13"));
        // 深圳 is not in group 1 and is dropped, so only 11 and 12 remain, joined by semicolons.
        Assert.Equal("11;12", await provider.ParserAsync("北京;深圳;上海", CityGroup));
    }

    [Fact]
    public async Task Format_option_shapes_numbers_and_dates()
    {
        Assert.Equal("12.50", await Provider<NumberFieldTypeProvider>().StandardAsync("12.5", Format("{0:F2}")));
        Assert.Equal("3.14", await Provider<DecimalFieldTypeProvider>().StandardAsync(3.14159m, Format("{0:F2}")));
        // The yyyy-MM-dd format leaves out the 08:00 time.
        Assert.Equal("2020-01-31", await Provider<DateTimeFieldTypeProvider>().StandardAsync("2020-01-31 08:00", Format("{0:yyyy-MM-dd}")));
    }
}
