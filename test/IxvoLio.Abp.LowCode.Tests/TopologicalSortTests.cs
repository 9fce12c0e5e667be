/*
 * Checks TopologicalSort.Sort, which takes start items and a function giving each item's
 * dependencies.
 */
using System.Collections.Generic;
using Volo.Abp;
using Xunit;

namespace IxvoLio.Abp.LowCode.Tests;

public class TopologicalSortTests
{
    [Fact]
    public void Dependencies_come_first()
    {
        var dependencies = new Dictionary<string, string[]> { ["total"] = new[] { "price", "tax" }, ["tax"] = new[] { "price" }, ["price"] = null };

        // price is not requested yet comes first, since tax and total depend on it; null marks an
        // item with no dependencies.
        Assert.Equal(new[] { "price", "tax", "total" }, TopologicalSort.Sort(new[] { "total", "tax" }, item => dependencies[item]));
    }

    [Fact]
    public void A_cycle_is_refused()
    {
        var dependencies = new Dictionary<string, string[]> { ["a"] = new[] { "b" }, ["b"] = new[] { "c" }, ["c"] = new[] { "a" } };

        // a needs b, b needs c and c needs a, so Sort throws UserFriendlyException.
        Assert.Throws<UserFriendlyException>(() => TopologicalSort.Sort(new[] { "a" }, item => dependencies[item]));
    }
}
