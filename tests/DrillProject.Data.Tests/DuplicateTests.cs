/*
 * Checks SearchDuplicates. The caller supplies a delegate that returns, for one item, the other
 * items matching it, and each item with any match is flagged IsDuplicate with an error message
 * that depends on the entity type. A second run after the names are made unique clears the flags.
 */
using DrillProject.Data.Base;
using DrillProject.Data.Reference;
using Xunit;

namespace DrillProject.Data.Tests;

public class DuplicateTests
{
    /// <summary>
    /// ReferenceEquals keeps an item out of its own match list.
    /// </summary>
    private static IList<T> SameName<T>(IList<T> items, T item, Func<T, string> name) =>
        items.Where(i => !ReferenceEquals(i, item) && name(i) == name(item)).ToList();

    [Fact]
    public void SearchDuplicatesFlagsTheGroupsAndLeavesTheRest()
    {
        RefWell a = new() { Name = "1" }, b = new() { Name = "1" }, c = new() { Name = "2" }, d = new() { Name = "1" };
        var wells = new EditableListEx<RefWell> { a, b, c, d };

        wells.SearchDuplicates((items, item) => SameName(items, item, w => w.Name));
        Assert.True(a.IsDuplicate && b.IsDuplicate && d.IsDuplicate);
        Assert.False(c.IsDuplicate);
        Assert.Equal("Запись дублируется", a.Error);
        Assert.True(a.HasErrors);
        Assert.Null(c.Error);

        b.Name = "3";
        d.Name = "4";
        wells.SearchDuplicates((items, item) => SameName(items, item, w => w.Name));
        Assert.DoesNotContain(wells, w => w.IsDuplicate);
    }

    [Fact]
    public void DuplicateEstimateHasItsOwnMessage()
    {
        var estimates = new List<RefEstimate> { new() { Name = "ННС" }, new() { Name = "ННС" } };
        estimates.SearchDuplicates((items, item) => SameName(items, item, e => e.Name));
        Assert.All(estimates, e => Assert.Equal("Целевой ориентир дублируется", e.Error));
    }
}
