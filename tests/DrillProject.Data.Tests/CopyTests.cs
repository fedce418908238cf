/*
 * Pins down how entities copy. Clone gives a fresh Id unless passed false. CopyFrom and CopyTo
 * move property values onto an existing object while it keeps its own child list instances.
 * SetPropertyValue writes a property by name on one object or on every entity in a list. For
 * RefField, child estimates are copied as new objects with new Ids and with FieldId pointing at
 * the owning field, so the source and the copy do not share estimate objects.
 */
using System.Collections;
using DrillProject.Data.Base;
using DrillProject.Data.Reference;
using Xunit;

namespace DrillProject.Data.Tests;

public class CopyTests
{
    [Fact]
    public void CloneGetsANewIdUnlessAskedNotTo()
    {
        var well = new RefWell { Id = Guid.NewGuid(), Name = "101", OffsetPlan = 950 };

        // Clone with no argument assigns a new Id and copies the other values, here Name and
        // OffsetPlan.
        var clone = well.Clone<RefWell>();
        Assert.NotEqual(well.Id, clone.Id);
        Assert.Equal("101", clone.Name);
        Assert.Equal(950, clone.OffsetPlan);
        // Passing false keeps the source Id.
        Assert.Equal(well.Id, well.Clone<RefWell>(false).Id);
    }

    [Fact]
    public void EditedFieldWrittenBackGivesTheTargetNewClonesOfItsEstimates()
    {
        var id = Guid.NewGuid();
        var field = new RefField { Id = id, Name = "Восточное", Estimates = new EditableListEx<RefEstimate> { new() { Id = Guid.NewGuid(), Name = "ННС" } } };
        var estimates = field.Estimates;

        // The edited copy keeps the field's Id but has its own Estimates list, so adding to it
        // leaves the field's list with one item.
        var edited = field.Clone<RefField>(false);
        edited.Name = "Восточное-2";
        edited.Estimates.Add(new RefEstimate { Id = Guid.NewGuid(), Name = "ГС" });
        Assert.Single(field.Estimates);

        // CopyFrom refills the field's existing Estimates list instead of replacing it. The list
        // receives fresh clones that carry both names and the target's Id as FieldId, and none of
        // them are the edited copy's objects or Ids.
        field.CopyFrom(edited);
        Assert.Equal("Восточное-2", field.Name);
        Assert.Same(estimates, field.Estimates);
        Assert.Equal(new[] { "ННС", "ГС" }, field.Estimates.Select(e => e.Name));
        Assert.All(field.Estimates, e => Assert.Equal(id, e.FieldId));
        Assert.DoesNotContain(field.Estimates, e => edited.Estimates.Any(s => s == e || s.Id == e.Id));
    }

    [Fact]
    public void ClonedFieldGetsItsEstimatesReParentedToTheCloneId()
    {
        var field = new RefField { Id = Guid.NewGuid(), Name = "Восточное" };
        field.Estimates = new EditableListEx<RefEstimate> { new() { Id = Guid.NewGuid(), FieldId = field.Id }, new() { Id = Guid.NewGuid(), FieldId = field.Id } };

        // Each estimate clone gets clone.Id as its FieldId. Cloning with false keeps FieldId at
        // the source field's Id.
        var clone = field.Clone<RefField>();
        Assert.NotEqual(field.Id, clone.Id);
        Assert.Equal(2, clone.Estimates.Count);
        Assert.All(clone.Estimates, e => Assert.Equal(clone.Id, e.FieldId));
        Assert.DoesNotContain(clone.Estimates, e => field.Estimates.Any(s => s.Id == e.Id));
        Assert.All(field.Clone<RefField>(false).Estimates, e => Assert.Equal(field.Id, e.FieldId));
    }

    [Fact]
    public void ClusterAndWellKeepTheirOwnDocuments()
    {
        var clusterDocuments = new EditableListEx<DocumentHeader>();
        var cluster = new RefCluster { Name = "Куст 1", Documents = clusterDocuments };
        // The second argument names properties not to copy, so Name stays "Куст 1" while IsVirtual
        // is copied. Documents is not copied either, so the cluster keeps its own empty list.
        cluster.CopyFrom(new RefCluster { Name = "Куст 2", IsVirtual = true, Documents = new EditableListEx<DocumentHeader> { new() } }, new[] { "Name" });
        Assert.Equal("Куст 1", cluster.Name);
        Assert.True(cluster.IsVirtual);
        Assert.Same(clusterDocuments, cluster.Documents);
        Assert.Empty(clusterDocuments);

        var wellDocuments = new EditableListEx<DocumentHeader>();
        var well = new RefWell { Documents = wellDocuments };
        // CopyTo copies the other way and likewise leaves the target's Documents list alone.
        new RefWell { Name = "102", Documents = new EditableListEx<DocumentHeader> { new() } }.CopyTo(well);
        Assert.Equal("102", well.Name);
        Assert.Same(wellDocuments, well.Documents);
        Assert.Empty(wellDocuments);
    }

    [Fact]
    public void SetPropertyValueByNameOnAnObjectAndOnAList()
    {
        var well = new RefWell();
        well.SetPropertyValue("Name", "101");
        Assert.Equal("101", well.Name);

        var wells = new EditableListEx<RefWell> { new(), well };
        // The static overload sets the property on every item of the list.
        BaseObject.SetPropertyValue(wells, "PlanYear", 2027);
        Assert.All(wells, w => Assert.Equal(2027, w.PlanYear));

        // Items that are not entities, such as the string here, are skipped rather than making the
        // call fail.
        BaseObject.SetPropertyValue(new ArrayList { "не сущность", well }, "Number", 5);
        Assert.Equal(5, well.Number);

        // An unknown name, and also HasHydrofracturing, make SetPropertyValue throw
        // ArgumentNullException, both on an object and on a list.
        Assert.Throws<ArgumentNullException>(() => well.SetPropertyValue("NoSuchProperty", 1));
        Assert.Throws<ArgumentNullException>(() => well.SetPropertyValue("HasHydrofracturing", true));
        Assert.Throws<ArgumentNullException>(() => BaseObject.SetPropertyValue(wells, "NoSuchProperty", 1));
    }
}
