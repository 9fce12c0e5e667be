/*
 * Evaluates formulas over named, typed inputs with the registered functions. Results are compared
 * as invariant-culture text, so decimals print with a dot.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Xunit;

namespace IxvoLio.Abp.LowCode.Tests;

[Collection("Abp")]
public class FormulaTests(AbpFixture fixture)
{
    private readonly IDynamicEval _eval = fixture.Get<IDynamicEval>();

    private static readonly List<DynamicData> Inputs = new()
    {
        new DynamicData("a", typeof(decimal), 10m),
        new DynamicData("b", typeof(decimal), 0.5m),
        new DynamicData("n", typeof(int), 2),
        new DynamicData("day", typeof(string), "2024-01-31"),
        new DynamicData("city", typeof(string), "london")
    };

    /// <summary>
    /// Worked cases: Sum(10, 0.5) / 3 = 3.5. Day + Month + Year of 2024-01-31 is 31 + 1 + 2024 =
    /// 2056. Max - Min over 10, 0.5 and 3 is 9.5. The average of 10, 0.5 and 1.5 is 4.0. Int(-2.7)
    /// drops the fraction toward zero, giving -2.
    /// </summary>
    [Theory]
    [InlineData("Round(Sum(a, b) / 3, 2)", "3.5")]
    [InlineData("IF(a > 5, \"big\", \"small\")", "big")]
    [InlineData("IF(a > 50, \"big\", \"small\")", "small")]
    [InlineData("AddDay(day, 1)", "2024-02-01 00:00:00")]
    [InlineData("AnyCount(n, 2, 3, 2)", "2")]
    [InlineData("AnySum(2, 2, 3, 2)", "4")]
    [InlineData("Contains(city, \"ond\")", "True")]
    [InlineData("Average(a, b, 1.5m)", "4.0")]
    [InlineData("Day(day) + Month(day) + Year(day)", "2056")]
    [InlineData("Max(a, b, 3) - Min(a, b, 3)", "9.5")]
    [InlineData("Count(a, b, 5)", "3")]
    [InlineData("Int(-2.7m)", "-2")]
    public async Task Registered_functions_are_evaluated_with_typed_inputs(string expression, string expected)
    {
        var result = await _eval.Eval<object>(expression, Inputs);

        Assert.Equal(expected, Convert.ToString(result, CultureInfo.InvariantCulture));
    }

    [Fact]
    public async Task Type_overload_converts_to_the_given_type()
    {
        // Int(10 * 0.5) + 2 is 7, returned as a long because of the type argument.
        var result = await _eval.Eval("Int(a * b) + n", typeof(long), Inputs);

        Assert.Equal(7L, result);
    }
}
