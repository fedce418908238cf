/*
 * Checks the RefEstimate constructor that copies a well. The estimate gets a new Id, the field
 * reached through the well's cluster, the current year, the main plan kind and the well's kind,
 * category, geo target, pilot, fracturing and penetration. Offset and horizontal ranges are
 * rounded into bands and filled only for the kinds that use them. The name is built from cache
 * lookups, so every test fills DataRepository through the Well helper first.
 */
using DrillProject.Data.Base;
using DrillProject.Data.Reference;
using Xunit;

namespace DrillProject.Data.Tests;

public class EstimateFromWellTests
{
    /// <summary>
    /// Static, so every test's well belongs to the same field and cluster, which Well registers
    /// again on each call.
    /// </summary>
    private static readonly RefField Field = new() { Id = Guid.NewGuid(), Name = "Восточное" };
    private static readonly RefCluster Cluster = new() { Id = Guid.NewGuid(), FieldId = Field.Id };

    /// <summary>A well of a kind with the given flags, on a cluster of a field, all in the cache.</summary>
    private static RefWell Well(bool isVert = false, bool isGs = false, bool isNns = false, bool isMz = false, string shortName = "ННС")
    {
        // Each call makes a new kind with its own Id, and AddData replaces the cached kind list,
        // so only this kind's flags apply.
        var kind = new RefWellKind { Id = Guid.NewGuid(), Name = shortName, ShortName = shortName, IsVert = isVert, IsGs = isGs, IsNns = isNns, IsMz = isMz };
        DataRepository.AddData(typeof(RefWellKind), new EditableListEx<RefWellKind> { kind });
        DataRepository.AddData(typeof(RefWellCategory), new EditableListEx<RefWellCategory>
        {
            new() { Id = RefWellCategory.Водозаборная, Name = "Водозаборная" },
            new() { Id = RefWellCategory.Добывающая, Name = "Добывающая" },
        });
        DataRepository.AddData(typeof(RefGeoTarget), new EditableListEx<RefGeoTarget> { new() { IdGeoTarget = 7, Name = "БС10" } });
        DataRepository.AddData(typeof(RefField), new EditableListEx<RefField> { Field });
        DataRepository.AddData(typeof(RefCluster), new EditableListEx<RefCluster> { Cluster });
        return new RefWell { ClusterId = Cluster.Id, KindId = kind.Id, CategoryId = RefWellCategory.Добывающая };
    }

    [Fact]
    public void EstimateTakesTheWellsData()
    {
        var well = Well(isNns: true);
        well.HasPilot = true;
        well.Hydrofracturing = 2;
        well.PenetrationMainPlan = 2800;
        well.GeoTargetId = 7;

        var estimate = new RefEstimate(well);
        Assert.NotEqual(Guid.Empty, estimate.Id);
        Assert.Equal(Field.Id, estimate.FieldId);
        Assert.Equal(DateTime.Now.Year, estimate.Year);
        Assert.Null(estimate.SourceId);
        Assert.Equal(crs.DrillPlan.DrillPlanKind.Основная, estimate.PlanKind);
        Assert.Equal((well.KindId, well.CategoryId, 7, true, 2, 2800.0),
            (estimate.WellKindId, estimate.WellCategoryId, estimate.UidGeoTarget, estimate.HasPilot, estimate.Hydrofracturing, estimate.Penetration));
    }

    /// <summary>
    /// Offset bands traced: 0 and 800 give 0-800, 801 gives 800-1200, 1500 gives 1200-1800, 2000
    /// gives 1800-2000, 2300 gives 2000-2500, and 3100 gives 2000-3500. A value on a boundary
    /// belongs to the lower band.
    /// </summary>
    [Theory]
    [InlineData(0, 0, 800)]
    [InlineData(800, 0, 800)]
    [InlineData(801, 800, 1200)]
    [InlineData(1500, 1200, 1800)]
    [InlineData(2000, 1800, 2000)]
    [InlineData(2300, 2000, 2500)]
    [InlineData(3100, 2000, 3500)]
    public void OffsetRangeOfTheWell(double offset, double from, double to)
    {
        var well = Well(isNns: true);
        well.OffsetPlan = offset;

        var estimate = new RefEstimate(well);
        Assert.Equal((from, to), (estimate.OffsetFrom, estimate.OffsetTo));
    }

    /// <summary>
    /// Horizontal length goes into a band 100 wide: 100 gives 0-100, 100.5 gives 100-200, 250 gives
    /// 200-300, and a negative length leaves both ends null.
    /// </summary>
    [Theory]
    [InlineData(100, 0.0, 100.0)]
    [InlineData(100.5, 100.0, 200.0)]
    [InlineData(250, 200.0, 300.0)]
    [InlineData(-50, null, null)]
    public void HorizontalRangeOfTheWellIsOneHundredWide(double length, double? from, double? to)
    {
        var well = Well(isGs: true);
        well.HorizontLength = length;

        var estimate = new RefEstimate(well);
        Assert.Equal((from, to), (estimate.HorizontFrom, estimate.HorizontTo));
    }

    /// <summary>
    /// Per these rows, a vertical kind fills neither range, an IsNns kind only the offset range,
    /// and an IsGs or IsMz kind only the horizontal range.
    /// </summary>
    [Theory]
    [InlineData(true, false, false, false, false, false)]
    [InlineData(false, false, true, false, true, false)]
    [InlineData(false, true, false, false, false, true)]
    [InlineData(false, false, false, true, false, true)]
    public void KindDecidesWhichRangesAreFilled(bool isVert, bool isGs, bool isNns, bool isMz, bool offset, bool horizontal)
    {
        var well = Well(isVert, isGs, isNns, isMz);
        well.OffsetPlan = 950;
        well.HorizontLength = 250;

        var estimate = new RefEstimate(well);
        Assert.Equal(offset, estimate.OffsetFrom.HasValue && estimate.OffsetTo.HasValue);
        Assert.Equal(horizontal, estimate.HorizontFrom.HasValue && estimate.HorizontTo.HasValue);
    }

    [Fact]
    public void AutoNameJoinsKindWaterIntakeCategoryOffsetAndGeoTarget()
    {
        var well = Well(isNns: true);
        well.OffsetPlan = 950;
        // The name is built from the kind's short name, the category name for Водозаборная but not
        // for Добывающая, "отход" with the offset band, and the geo target name once GeoTargetId
        // is set.
        Assert.Equal("ННС отход 800-1200", new RefEstimate(well).Name);

        well.CategoryId = RefWellCategory.Водозаборная;
        well.GeoTargetId = 7;
        Assert.Equal("ННС Водозаборная отход 800-1200 БС10", new RefEstimate(well).Name);

        well = Well(isGs: true, shortName: "ГС");
        well.OffsetPlan = 950;
        well.GeoTargetId = 7;
        // The ГС kind leaves out the offset part although OffsetPlan is set, matching the ranges
        // test where IsGs fills no offset range.
        Assert.Equal("ГС БС10", new RefEstimate(well).Name);

        // With no kind list cached the short name is empty, which leaves a leading space before
        // the geo target.
        DataRepository.ClearData(typeof(RefWellKind));
        Assert.Equal(" БС10", new RefEstimate(well).Name);
    }
}
