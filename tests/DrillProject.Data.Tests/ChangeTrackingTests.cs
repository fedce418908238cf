/*
 * Checks the undo model shared by entities, editable lists and whole plans. AcceptChanges fixes a
 * baseline; any later edit, including one inside a child list, sets IsDirty; RejectChanges returns
 * to the baseline and clears the flag. The parent-child test shows that both dirtiness and errors
 * of items in a child list reach the owning entity. The plan test finds every EditableListEx
 * property of DrillPlanData by reflection, so a list added later is covered without changing the
 * test.
 */
using System.Collections;
using BLToolkit.EditableObjects;
using DrillProject.Data.Base;
using DrillProject.Data.Plan;
using DrillProject.Data.Reference;
using Xunit;

// DataRepository is one cache for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrillProject.Data.Tests;

public class ChangeTrackingTests
{
    [Fact]
    public void EditAfterAcceptIsDirtyAndRejectRestores()
    {
        var well = new RefWell { Name = "101" };
        well.AcceptChanges();
        Assert.False(well.IsDirty);

        well.Name = "102";
        Assert.True(well.IsDirty);

        well.RejectChanges();
        Assert.Equal("101", well.Name);
        Assert.False(well.IsDirty);
    }

    [Fact]
    public void ParentsCountTheirChildList()
    {
        var estimate = new RefEstimate { Name = "ННС" };
        var field = new RefField { Name = "Восточное", Estimates = new EditableListEx<RefEstimate> { estimate } };
        var cluster = new RefCluster { Name = "Куст 1", Documents = new EditableListEx<DocumentHeader>() };
        var well = new RefWell { Name = "101", Documents = new EditableListEx<DocumentHeader>() };
        // Each parent's baseline is taken after its child list is attached, so the list contents
        // at that point are what RejectChanges returns to.
        field.AcceptChanges();
        cluster.AcceptChanges();
        well.AcceptChanges();
        Assert.False(field.IsDirty || cluster.IsDirty || well.IsDirty);

        estimate.Name = "ГС";
        cluster.Documents.Add(new DocumentHeader { Name = "Приказ" });
        var unnamed = new DocumentHeader { Name = "" };
        well.Documents.Add(unnamed);
        Assert.True(field.IsDirty);
        Assert.True(cluster.IsDirty);
        Assert.True(well.IsDirty);
        // An empty document name gives the message "Не указано название" through the indexer, and
        // that error reaches the owning well's HasErrors; the cluster's named document leaves its
        // HasErrors false.
        Assert.Equal("Не указано название", unnamed["Name"]);
        Assert.True(well.HasErrors);
        Assert.False(cluster.HasErrors);

        // Rolling back a parent also rolls back its list: the estimate's name edit is undone and
        // the added documents are removed.
        field.RejectChanges();
        cluster.RejectChanges();
        well.RejectChanges();
        Assert.Equal("ННС", estimate.Name);
        Assert.Empty(cluster.Documents);
        Assert.Empty(well.Documents);
        Assert.False(field.IsDirty || cluster.IsDirty || well.IsDirty);
    }

    [Fact]
    public void ListTracksAddedAndRemovedItems()
    {
        RefWell a = new() { Name = "a" }, b = new() { Name = "b" }, c = new() { Name = "c" };
        // Items passed to the constructor form the initial state and are not new, so NewItems
        // starts empty.
        var list = new EditableListEx<RefWell>(new[] { a, b });
        Assert.Empty(list.NewItems);

        list.Add(c);
        // Removing a tracked item puts it in DelItems, from which RejectChanges restores it.
        list.Remove(a);
        Assert.True(list.IsDirty);
        Assert.True(list.IsNewItem(c));
        Assert.Contains(a, list.DelItems.Cast<RefWell>());

        list.RejectChanges();
        // The order after rollback is not fixed by this check, so the items are sorted by name
        // before comparing.
        Assert.Equal(new[] { a, b }, list.OrderBy(i => i.Name));
        Assert.False(list.IsDirty);

        list.Add(c);
        // Adding and then removing the same new item cancels out and leaves the list clean.
        list.Remove(c);
        Assert.False(list.IsDirty);

        list.Add(c);
        // Accepting makes c part of the baseline, so it no longer counts as a new item.
        list.AcceptChanges();
        Assert.False(list.IsDirty);
        Assert.False(list.IsNewItem(c));

        // An edit to a property of an item, not only a change in membership, makes the list dirty.
        b.Name = "bb";
        Assert.True(list.IsDirty);
    }

    [Fact]
    public void DrillPlanDataAcceptsAndRejectsAcrossItsLists()
    {
        var plan = new DrillPlanData();
        var lists = typeof(DrillPlanData).GetProperties()
            .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(EditableListEx<>))
            .Where(p => p.Name != nameof(DrillPlanData.Messages))
            .ToList();
        // Each list starts empty and is then accepted, giving every list a clean baseline.
        foreach (var p in lists)
            p.SetValue(plan, Activator.CreateInstance(p.PropertyType));
        plan.AcceptChanges();
        Assert.False(plan.IsDirty);

        void AddToEachList()
        {
            foreach (var p in lists)
                ((IList)p.GetValue(plan)).Add(Activator.CreateInstance(p.PropertyType.GetGenericArguments()[0]));
        }

        AddToEachList();
        Assert.True(plan.IsDirty);
        plan.RejectChanges();
        Assert.All(lists, p => Assert.Empty((IEnumerable)p.GetValue(plan)));
        Assert.False(plan.IsDirty);

        AddToEachList();
        plan.AcceptChanges();
        // After accepting, each list is clean yet still holds its single item.
        Assert.All(lists, p => Assert.False(((EditableArrayList)p.GetValue(plan)).IsDirty));
        Assert.All(lists, p => Assert.Single((IEnumerable)p.GetValue(plan)));

        // Once the plan is accepted, a new change to any one list is enough to make it dirty
        // again.
        plan.RefGeoTarget.Add(new RefGeoTarget());
        Assert.True(plan.IsDirty);
    }
}
