using DrillProject.Data.Base;
using DrillProject.Data.Reference;
using Xunit;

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
}
