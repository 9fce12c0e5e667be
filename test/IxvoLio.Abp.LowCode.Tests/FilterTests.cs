/*
 * Checks FilterEval against records given either as a name-to-value dictionary or as typed
 * DynamicData. A filter is a list of groups of fields, and each field names a record entry, an
 * operation, a text value and the type the value is converted to before comparing. Groups after
 * the first are joined by their Conjunction, and so are fields inside a group.
 */
using System;
using System.Collections.Generic;
using IxvoLio.Abp.LowCode.Enums;
using Xunit;

namespace IxvoLio.Abp.LowCode.Tests;

[Collection("Abp")]
public class FilterTests(AbpFixture fixture)
{
    private readonly IDynamicEval _eval = fixture.Get<IDynamicEval>();

    /// <summary>
    /// Builds one group with one field; the type defaults to string, so Value is compared as text
    /// unless a type is given.
    /// </summary>
    private static List<QueryGroup> Filter(string name, Operation operation, string value, Type type = null)
    {
        var field = new QueryField { Name = name, Operation = operation, Value = value, CsType = type ?? typeof(string) };
        return new List<QueryGroup> { new QueryGroup { Fields = { field } } };
    }

    private static Dictionary<string, object> Record(string city) => new() { ["city"] = city };

    private static List<DynamicData> Typed(string city) => new() { new DynamicData("city", typeof(string), city) };

    [Fact]
    public void Both_overloads_compare_the_record_with_the_filter()
    {
        var filter = Filter("city", Operation.Equal, "london");

        Assert.True(_eval.FilterEval(filter, Record("london")));
        Assert.False(_eval.FilterEval(filter, Record("paris")));
        Assert.True(_eval.FilterEval(filter, Typed("london")));
        Assert.False(_eval.FilterEval(filter, Typed("paris")));
    }

    [Fact]
    public void Like_and_NotLike_test_for_the_text_between_the_percent_signs()
    {
        Assert.True(_eval.FilterEval(Filter("city", Operation.Like, "%lon%"), Record("london")));
        Assert.True(_eval.FilterEval(Filter("city", Operation.Like, "%lon%"), Typed("london")));
        Assert.False(_eval.FilterEval(Filter("city", Operation.NotLike, "%lon%"), Record("london")));
        Assert.False(_eval.FilterEval(Filter("city", Operation.NotLike, "%lon%"), Typed("london")));
        Assert.True(_eval.FilterEval(Filter("city", Operation.NotLike, "%lon%"), Typed("paris")));
        // Without percent signs the value is still found inside london.
        Assert.True(_eval.FilterEval(Filter("city", Operation.Like, "lon"), Record("london")));
    }

    [Fact]
    public void Groups_joined_by_Or_match_when_either_matches()
    {
        var filter = Filter("city", Operation.Equal, "paris");
        filter.AddRange(Filter("name", Operation.NotEqual, "bob"));
        // The second group is joined by Or, so the filter matches when the city is paris or the
        // name is not bob.
        filter[1].Conjunction = Conjunction.Or;

        Assert.True(_eval.FilterEval(filter, new Dictionary<string, object> { ["city"] = "london", ["name"] = "ann" }));
        // Here the city is not paris and the name is bob, so neither group matches.
        Assert.False(_eval.FilterEval(filter, new Dictionary<string, object> { ["city"] = "london", ["name"] = "bob" }));
    }

    [Fact]
    public void Date_condition_compares_dates()
    {
        var filter = Filter("signed", Operation.GreaterThanOrEqual, "2024-03-01", typeof(DateTime));

        // GreaterThanOrEqual includes the bound: 1 March 2024 matches, and 29 February does not.
        Assert.True(_eval.FilterEval(filter, new List<DynamicData> { new DynamicData("signed", typeof(DateTime), new DateTime(2024, 3, 1)) }));
        Assert.False(_eval.FilterEval(filter, new Dictionary<string, object> { ["signed"] = new DateTime(2024, 2, 29) }));
    }

    [Fact]
    public void Two_bounds_on_one_field_each_keep_their_value()
    {
        var filter = Filter("signed", Operation.GreaterThanOrEqual, "2024-03-01", typeof(DateTime));
        // Both fields name signed; 15 March lies between the bounds, while 1 April passes the
        // first field and fails the second.
        filter[0].Fields.Add(new QueryField { Conjunction = Conjunction.And, Name = "signed", Operation = Operation.LessThanOrEqual, Value = "2024-03-31", CsType = typeof(DateTime) });

        Assert.True(_eval.FilterEval(filter, new Dictionary<string, object> { ["signed"] = new DateTime(2024, 3, 15) }));
        Assert.False(_eval.FilterEval(filter, new Dictionary<string, object> { ["signed"] = new DateTime(2024, 4, 1) }));
    }

    [Fact]
    public void Number_condition_compares_numbers()
    {
        // The text 10 is converted to long before it is compared with 12 and 9.
        var filter = Filter("amount", Operation.GreaterThan, "10", typeof(long));

        Assert.True(_eval.FilterEval(filter, new Dictionary<string, object> { ["amount"] = 12L }));
        Assert.False(_eval.FilterEval(filter, new List<DynamicData> { new DynamicData("amount", typeof(long), 9L) }));
    }

    [Fact]
    public void Field_name_that_is_no_identifier_is_refused()
    {
        // A name holding expression text such as || true must throw ArgumentException rather than
        // make the filter always true.
        Assert.Throws<ArgumentException>(() => _eval.FilterEval(Filter("city == city || true", Operation.Equal, "x"), Record("london")));
    }
}
