/*
 * Checks DataRepository, the process-wide cache of reference lists keyed by element type, and the
 * lookups entities make through it: a well finds its cluster, field, horizon and geo target, a
 * scheme item its work and previous item, and a brigade its rig model name. It also covers
 * ByIdOrDefault, which follows adds, removals, Id changes and Clear, uses a [Key] Guid property on
 * other types and throws for User. The last test covers the two copying conversions.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using BLToolkit.EditableObjects;
using DrillProject.Data.Administrate;
using DrillProject.Data.Base;
using DrillProject.Data.Reference;
using Xunit;

namespace DrillProject.Data.Tests;

public class RepositoryTests
{
    [Fact]
    public void RepositoryKeepsReplacesAndClearsListsByType()
    {
        var kinds = new EditableListEx<RefWellKind> { new() };
        DataRepository.AddData(typeof(RefWellKind), kinds);
        Assert.True(DataRepository.ExistsData(typeof(RefWellKind)));
        // Both the Type overload and the generic GetData return the very list that was stored.
        Assert.Same(kinds, DataRepository.GetData(typeof(RefWellKind)));
        Assert.Same(kinds, DataRepository.GetData<RefWellKind>());

        var replaced = new EditableListEx<RefWellKind>();
        // A second AddData for the same type replaces the stored list, and the typed property
        // reads the replacement.
        DataRepository.AddData(typeof(RefWellKind), replaced);
        Assert.Same(replaced, DataRepository.RefWellKind);

        // A list of another element type is still stored under the key. The untyped read returns
        // it, while the generic read gives null because it is not an EditableListEx<RefWellKind>.
        DataRepository.AddData(typeof(RefWellKind), new EditableListEx<RefRig>());
        Assert.NotNull(DataRepository.GetData(typeof(RefWellKind)));
        Assert.Null(DataRepository.GetData<RefWellKind>());

        // ClearData takes several types at once; afterwards ExistsData is false and every read of
        // RefWellKind gives null.
        DataRepository.ClearData(typeof(RefWellKind), typeof(SmbDrillObject));
        Assert.False(DataRepository.ExistsData(typeof(RefWellKind)));
        Assert.Null(DataRepository.GetData(typeof(RefWellKind)));
        Assert.Null(DataRepository.GetData<RefWellKind>());
        Assert.Null(DataRepository.RefWellKind);
    }

    [Fact]
    public void EachTypedListReadsTheListOfItsElementType()
    {
        // Every public static property must return the list stored under its own generic argument,
        // so a property reading another type's list fails here.
        foreach (var property in typeof(DataRepository).GetProperties(BindingFlags.Public | BindingFlags.Static))
        {
            var list = (EditableArrayList)Activator.CreateInstance(property.PropertyType);
            DataRepository.AddData(property.PropertyType.GetGenericArguments()[0], list);
            Assert.Same(list, property.GetValue(null));
        }
    }

    [Fact]
    public void WellFindsItsClusterFieldHorizonAndGeoTargetInTheCache()
    {
        var field = new RefField { Id = Guid.NewGuid(), Name = "Восточное" };
        var cluster = new RefCluster { Id = Guid.NewGuid(), FieldId = field.Id };
        var horizon = new RefGeologicalHorizon { Id = Guid.NewGuid(), Name = "БС10", UidGeoTarget = 7 };
        var target = new RefGeoTarget { IdGeoTarget = 7, Name = "Цель БС10" };
        // Clearing first makes the lookups below start from an empty cache, whatever earlier tests
        // stored.
        DataRepository.ClearData(typeof(RefCluster), typeof(RefField), typeof(RefGeologicalHorizon), typeof(RefGeoTarget));

        var well = new RefWell { ClusterId = cluster.Id, HorizonId = horizon.Id };
        // With nothing cached, object lookups give null, name lookups give an empty string and
        // GeoTargetId is 0.
        Assert.Null(well.Cluster);
        Assert.Null(well.Field);
        Assert.Equal(string.Empty, well.HorizonName);
        Assert.Equal(string.Empty, well.GeoTargetName);
        Assert.Equal(0, well.GeoTargetId);

        DataRepository.AddData(typeof(RefField), new EditableListEx<RefField> { field });
        DataRepository.AddData(typeof(RefCluster), new EditableListEx<RefCluster> { cluster });
        DataRepository.AddData(typeof(RefGeologicalHorizon), new EditableListEx<RefGeologicalHorizon> { horizon });
        DataRepository.AddData(typeof(RefGeoTarget), new EditableListEx<RefGeoTarget> { target });
        Assert.Same(cluster, well.Cluster);
        Assert.Same(field, well.Field);
        Assert.Same(field, cluster.Field);
        Assert.Equal("БС10", well.HorizonName);

        // GeoTargetId is filled from the cached horizon's UidGeoTarget when HorizonId is assigned.
        // The horizon was not cached at the first assignment, so HorizonId is set again to pick up
        // 7.
        well.HorizonId = null;
        well.HorizonId = horizon.Id;
        Assert.Equal(7, well.GeoTargetId);
        Assert.Equal("Цель БС10", well.GeoTargetName);
    }

    [Fact]
    public void SchemeItemFindsItsWorkAndPreviousItem()
    {
        var drilling = new RefWork { Id = RefWork.Бурение, Name = "Бурение" };
        var first = new RefWorkSchemeItem { Id = Guid.NewGuid(), CurrentWorkId = RefWork.Монтаж };
        var second = new RefWorkSchemeItem { Id = Guid.NewGuid(), CurrentWorkId = RefWork.Бурение, PrevWorkId = first.Id };
        DataRepository.AddData(typeof(RefWork), new EditableListEx<RefWork> { drilling });
        DataRepository.AddData(typeof(RefWorkSchemeItem), new EditableListEx<RefWorkSchemeItem> { first, second });

        // PrevWork is looked up among scheme items by PrevWorkId. first has no PrevWorkId and its
        // Монтаж work is not cached, so both of its lookups give null.
        Assert.Same(drilling, second.CurrentWork);
        Assert.Same(first, second.PrevWork);
        Assert.Null(first.CurrentWork);
        Assert.Null(first.PrevWork);
    }

    [Fact]
    public void BrigadeRigModelNameIsFoundByIdThenBySmbRigId()
    {
        var byId = new RefRigUsage { Id = Guid.NewGuid(), Name = "БУ-3000" };
        var bySmb = new RefRigUsage { Id = Guid.NewGuid(), SmbRigId = Guid.NewGuid(), Name = "БУ-5000" };
        DataRepository.AddData(typeof(RefRigUsage), new EditableListEx<RefRigUsage> { byId, bySmb });

        // The rig model id is matched against Id first, then against SmbRigId; no match, or no id
        // at all, gives null.
        Assert.Equal("БУ-3000", new RefBrigadeDrilling { RigModelId = byId.Id }.RigModelName);
        Assert.Equal("БУ-5000", new RefBrigadeDrilling { RigModelId = bySmb.SmbRigId }.RigModelName);
        Assert.Null(new RefBrigadeDrilling { RigModelId = Guid.NewGuid() }.RigModelName);
        Assert.Null(new RefBrigadeDrilling().RigModelName);
    }

    [Fact]
    public void ByIdOrDefaultFollowsAddRemoveIdChangeAndClear()
    {
        RefWell a = new() { Id = Guid.NewGuid() }, b = new() { Id = Guid.NewGuid() };
        var wells = new EditableListEx<RefWell> { a };
        Assert.Same(a, wells.ByIdOrDefault(a.Id));
        Assert.Null(wells.ByIdOrDefault(b.Id));
        // A null id gives null rather than failing.
        Assert.Null(wells.ByIdOrDefault(null));

        wells.Add(b);
        Assert.Same(b, wells.ByIdOrDefault(b.Id));
        // The lookup follows an Id change on an item already in the list, and drops items on
        // Remove and on Clear.
        b.Id = Guid.NewGuid();
        Assert.Same(b, wells.ByIdOrDefault(b.Id));
        wells.Remove(a);
        Assert.Null(wells.ByIdOrDefault(a.Id));
        wells.Clear();
        Assert.Null(wells.ByIdOrDefault(b.Id));

        wells = new EditableListEx<RefWell> { a, b };
        // FilterById returns every item with that Id, and nothing for null.
        Assert.Equal(new[] { b }, wells.FilterById(b.Id));
        Assert.Empty(wells.FilterById(null));
    }

    public class Keyed
    {
        /// <summary>
        /// Keyed has no Id property, so ByIdOrDefault uses the Guid property marked with [Key].
        /// </summary>
        [Key]
        public Guid Code { get; set; }
    }

    [Fact]
    public void OtherItemsAreFoundByTheirGuidKeyOrNotAtAll()
    {
        var item = new Keyed { Code = Guid.NewGuid() };
        Assert.Same(item, new EditableListEx<Keyed> { item }.ByIdOrDefault(item.Code));

        var users = new EditableListEx<User> { new() { Name = "ivanov" } };
        // For a list of User the lookup throws Exception instead of returning null.
        Assert.Throws<Exception>(() => users.ByIdOrDefault(Guid.NewGuid()));
    }

    [Fact]
    public void AsEditableListExAndAsObservableCollectionCopyTheSource()
    {
        RefWell a = new(), b = new();
        var source = new List<RefWell> { a };
        var editable = source.AsEditableListEx();
        var observable = source.AsObservableCollection();
        // Both conversions copy, so an item added to the source afterwards is in neither result,
        // and the items of the EditableListEx copy do not count as new items.
        source.Add(b);

        Assert.Equal(new[] { a }, editable);
        Assert.Equal(new[] { a }, observable);
        Assert.False(editable.IsNewItem(a));
    }
}
