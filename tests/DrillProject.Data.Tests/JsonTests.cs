/*
 * Checks Json.NET output for entities, change sets and an operational plan. Properties are written
 * under their JSON names, such as _id and _name; computed and bookkeeping members such as IsDirty,
 * Error and Dn7Name are left out, and Messages in plan data is not written. RoundTrip also asserts
 * that reading the JSON back and writing it again gives the same text, so a member that does not
 * survive the round trip shows up as a mismatch.
 */
using DrillProject.Data.Base;
using DrillProject.Data.ChangeSet;
using DrillProject.Data.Plan;
using DrillProject.Data.Reference;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DrillProject.Data.Tests;

public class JsonTests
{
    /// <summary>Serialises, reads back and checks that the copy serialises the same.</summary>
    private static JObject RoundTrip<T>(T value)
    {
        var json = JsonConvert.SerializeObject(value);
        // Comparing text needs no equality on the types, but it does require the member order to
        // survive the round trip.
        Assert.Equal(json, JsonConvert.SerializeObject(JsonConvert.DeserializeObject<T>(json)));
        return JObject.Parse(json);
    }

    [Fact]
    public void EntityUsesItsJsonNamesAndLeavesOutWhatIsIgnored()
    {
        var well = new RefWell { Id = Guid.NewGuid(), ClusterId = Guid.NewGuid(), Name = "101", OffsetPlan = 950, IsTerra = true, Documents = new EditableListEx<DocumentHeader>() };

        var json = RoundTrip(well);
        Assert.Equal(well.Id, (Guid)json["_id"]);
        Assert.Equal(well.ClusterId, (Guid)json["_clusterId"]);
        Assert.Equal("101", (string)json["_name"]);
        Assert.Equal(950, (double)json["_offsetPlan"]);
        Assert.True((bool)json["_isTerraObj"]);
        // Documents is not written even when set, and neither are the state and lookup members.
        Assert.All(new[] { "Documents", "IsDirty", "HasErrors", "Error", "HasGas", "Cluster", "Dn7Name" }, name => Assert.Null(json[name]));
    }

    [Fact]
    public void ChangeSetCarriesItsItemsUnderTheirJsonNames()
    {
        var changes = new DrillPlanDataChangeSet { PlanId = Guid.NewGuid(), RefWells = new ChangeSetSimpleT<RefWell>() };
        changes.RefWells.NewItems.Add(new RefWell { Id = Guid.NewGuid(), Name = "101" });

        var json = RoundTrip(changes);
        Assert.Equal(changes.PlanId, (Guid)json["PlanId"]);
        Assert.Equal("101", (string)json["RefWells"]["NewItems"][0]["_name"]);
        // An untouched DeleteItems list is still written, as an empty array.
        Assert.Empty(json["RefWells"]["DeleteItems"]);
    }

    [Fact]
    public void OperationalPlanCarriesHeaderAndDataLists()
    {
        var brigadeId = Guid.NewGuid();
        var plan = new OperationalPlanData
        {
            Header = new DrillPlanHeader { Id = Guid.NewGuid(), Name = "План 2027", Year = 2027 },
            Data = new DrillPlanData
            {
                DrillClusters = new EditableListEx<DrillCluster> { new() { Id = Guid.NewGuid(), DrillingBrigadeId = brigadeId } },
                DrillWells = new EditableListEx<DrillWell> { new() { Id = Guid.NewGuid(), RefWellId = Guid.NewGuid(), DrillingBrigadeId = brigadeId } },
                Messages = new EditableListEx<DrillMessage> { new() { Text = "не сохраняется" } },
            },
        };

        var json = RoundTrip(plan);
        Assert.Equal("План 2027", (string)json["Header"]["_name"]);
        // RefWellId is written as _wellId, and the brigade id has the same JSON name on wells and
        // clusters.
        Assert.Equal(plan.Data.DrillWells[0].RefWellId, (Guid)json["Data"]["DrillWells"][0]["_wellId"]);
        Assert.Equal(brigadeId, (Guid)json["Data"]["DrillWells"][0]["_drillingingBrigadeId"]);
        Assert.Equal(brigadeId, (Guid)json["Data"]["DrillClusters"][0]["_drillingingBrigadeId"]);
        // Messages is set here yet is absent from the JSON.
        Assert.Null(json["Data"]["Messages"]);
    }
}
