// One caller's part: fill the reference cache, then work with the entities.
using DrillProject.Data.Base;
using DrillProject.Data.ChangeSet;
using DrillProject.Data.Reference;
using Newtonsoft.Json;

// Fills the process-wide DataRepository cache with one item of each reference type, then builds a
// well whose Field and GeoTargetName are looked up through that cache. It then derives an estimate
// from the well, shows the validation message for a reversed offset range, flags duplicate names
// in a list, edits and rolls back a well, and prints a change set as JSON. The cache must be
// filled first, because the well's lookups read it.
var kind = new RefWellKind { Id = RefWellKind.НаклонноНаправленная, Name = "Наклонно-направленная", ShortName = "ННС", IsNns = true };
var category = new RefWellCategory { Id = RefWellCategory.Добывающая, Name = "Добывающая" };
var target = new RefGeoTarget { Id = Guid.NewGuid(), IdGeoTarget = 7, Name = "БС10" };
var field = new RefField { Id = Guid.NewGuid(), Name = "Восточное" };
var cluster = new RefCluster { Id = Guid.NewGuid(), FieldId = field.Id, Name = "Куст 12" };
// Each AddData call stores the list under the type passed and replaces any list already stored for
// that type.
DataRepository.AddData(typeof(RefWellKind), new EditableListEx<RefWellKind> { kind });
DataRepository.AddData(typeof(RefWellCategory), new EditableListEx<RefWellCategory> { category });
DataRepository.AddData(typeof(RefGeoTarget), new EditableListEx<RefGeoTarget> { target });
DataRepository.AddData(typeof(RefField), new EditableListEx<RefField> { field });
DataRepository.AddData(typeof(RefCluster), new EditableListEx<RefCluster> { cluster });

var well = new RefWell
{
    Id = Guid.NewGuid(), ClusterId = cluster.Id, Name = "1201", KindId = kind.Id, CategoryId = category.Id,
    GeoTargetId = target.IdGeoTarget, OffsetPlan = 950, PenetrationMainPlan = 2800,
};
// Field is reached through the cluster: ClusterId finds the RefCluster in the cache, and its
// FieldId finds the RefField. GeoTargetName matches GeoTargetId (7 here) against IdGeoTarget, not
// against the Guid Id.
Console.WriteLine($"Well {well.Name}: field {well.Field.Name}, geo target {well.GeoTargetName}");

// The kind has IsNns set and OffsetPlan is 950, so the estimate's offset range falls in the
// 800-1200 band.
var estimate = new RefEstimate(well);
Console.WriteLine($"Estimate from the well: \"{estimate.Name}\", offset {estimate.OffsetFrom}-{estimate.OffsetTo}");

var wrong = new RefEstimate { OffsetFrom = 1200, OffsetTo = 800 };
// Reading the indexer with a property name returns that property's validation message; a From
// above To is the case being reported.
Console.WriteLine($"Offset 1200-800: this[\"OffsetTo\"] = {wrong["OffsetTo"]}; Error = {wrong.Error}");

var twin = new RefWell { Id = Guid.NewGuid(), ClusterId = cluster.Id, Name = "1201" };
var other = new RefWell { Id = Guid.NewGuid(), ClusterId = cluster.Id, Name = "1202" };
var wells = new EditableListEx<RefWell> { well, twin, other };
// The delegate returns the other items with the same name. well and twin share "1201", so both are
// flagged and get an Error, while other keeps a null Error and prints "(none)".
wells.SearchDuplicates((items, item) => items.Where(i => i != item && i.Name == item.Name).ToList());
foreach (var w in wells)
    Console.WriteLine($"Well {w.Name}: Error = {w.Error ?? "(none)"}");

// AcceptChanges makes the current values the baseline, so the rename sets IsDirty and
// RejectChanges brings back "1201" and clears it.
well.AcceptChanges();
well.Name = "1201-бис";
Console.WriteLine($"Renamed to {well.Name}: IsDirty = {well.IsDirty}");
well.RejectChanges();
Console.WriteLine($"After RejectChanges: Name = {well.Name}, IsDirty = {well.IsDirty}");

var changes = new DrillPlanDataChangeSet { PlanId = Guid.NewGuid(), PlanName = "План 2027", RefWells = new ChangeSetSimpleT<RefWell>() };
changes.RefWells.NewItems.AddRange(new[] { twin, other });
// Only RefWells is set; NullValueHandling.Ignore leaves members that are still null out of the
// printed JSON.
Console.WriteLine(JsonConvert.SerializeObject(changes, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
