/*
 * Checks that GetTableName, called on instances made by reflection, returns the schema-qualified
 * name each entity maps to. It also checks that GetTableName throws an Exception naming
 * TableAttribute when a type has none.
 */
using DrillProject.Data.Base;
using DrillProject.Data.Plan;
using DrillProject.Data.Reference;
using Xunit;

namespace DrillProject.Data.Tests;

public class TableNameTests
{
    [Theory]
    [InlineData(typeof(RefWell), "crs.v_ref_well")]
    [InlineData(typeof(DelayWorkData), "STAT.well_drill_delay")]
    [InlineData(typeof(DrillStatisticPlan), "crs.drill_stat")]
    [InlineData(typeof(RefBrigadeDrilling), "crs.ref_brigade")]
    public void GetTableNameGivesSchemaAndNameOfTheTableAttribute(Type type, string expected)
    {
        // Activator needs a public parameterless constructor, and the cast expects each listed
        // type to derive from BaseObject.
        var entity = (BaseObject)Activator.CreateInstance(type);
        Assert.Equal(expected, entity.GetTableName());
    }

    [Fact]
    public void GetTableNameThrowsForAnEntityWithoutTable()
    {
        // Assert.Throws matches the exact type, so the call must throw Exception itself and not a
        // subclass.
        var ex = Assert.Throws<Exception>(() => new DrillPlanData().GetTableName());
        Assert.Contains("TableAttribute not found", ex.Message);
    }
}
