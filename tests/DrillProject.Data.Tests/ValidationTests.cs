using DrillProject.Data.Reference;
using Xunit;

namespace DrillProject.Data.Tests;

public class ValidationTests
{
    [Fact]
    public void DrillingEstimateNameIsRequiredAsAString()
    {
        var estimate = new RefDrillingEstimate
        {
            Name = "ЦО ННС 800-1200",
            WellKindId = Guid.NewGuid(),
            WellCategoryId = Guid.NewGuid(),
        };
        Assert.Null(estimate["Name"]);
        Assert.Null(estimate["WellKindId"]);
        Assert.Null(estimate["WellCategoryId"]);
        Assert.False(estimate.HasErrors);
        Assert.Null(estimate.Error);

        foreach (var name in new[] { null, "" })
        {
            estimate.Name = name;
            Assert.Equal("Не указано название ЦО", estimate["Name"]);
            Assert.True(estimate.HasErrors);
            Assert.Equal("Не указано название ЦО", estimate.Error);
        }
    }
}
