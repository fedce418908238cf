/*
 * Checks name lookups on enums and on the well's Dn7 fields. GetEnumName takes the Description
 * text first unless asked to take Display first. It falls back to the other attribute, then to the
 * member name, and returns null for an OR of two flag values.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Crs.Db;
using DrillProject.Data.Base;
using DrillProject.Data.Plan;
using DrillProject.Data.Reference;
using Xunit;

namespace DrillProject.Data.Tests;

public class EnumNameTests
{
    public enum Labelled
    {
        [Description("описание"), Display(Name = "отображение")]
        Both,

        [Display(Name = "отображение")]
        DisplayOnly,

        Plain,
    }

    [Theory]
    [InlineData(Labelled.Both, false, "описание")]
    [InlineData(Labelled.Both, true, "отображение")]
    [InlineData(Labelled.DisplayOnly, false, "отображение")]
    [InlineData(Labelled.Plain, true, "Plain")]
    public void GetEnumNameTakesDescriptionOrDisplayInTheOrderAsked(Labelled value, bool firstName, string expected)
    {
        Assert.Equal(expected, BaseObject.GetEnumName(value, firstName));
    }

    [Fact]
    public void GetEnumNameOfACombinationOfFlagsIsNull()
    {
        Assert.Equal("Объекты бурения. Все", BaseObject.GetEnumName(DrillMessageSection.SourceObjectAll));
        Assert.Null(BaseObject.GetEnumName(DrillMessageSection.SourceObjectCluster | DrillMessageSection.BuildPlan));
    }

    [Fact]
    public void Dn7NameReadsTheTypeAndItsKind()
    {
        // Dn7Name is null while Dn7Type is unset, whatever Dn7Kind holds. Gnc ignores the kind;
        // the other types add a kind text after a slash when Dn7Kind has a value. A value outside
        // the enum throws ArgumentOutOfRangeException.
        var well = new RefWell { Dn7Kind = 1 };
        Assert.Null(well.Dn7Name);

        well.Dn7Type = Dn7WellTypeEnum.Gnc;
        Assert.Equal("Gnc", well.Dn7Name);
        well.Dn7Type = Dn7WellTypeEnum.Gs;
        Assert.Equal("Gs/без пилота", well.Dn7Name);
        well.Dn7Type = Dn7WellTypeEnum.Nns;
        well.Dn7Kind = 2;
        Assert.Equal("Nns/с ГРП", well.Dn7Name);
        well.Dn7Kind = null;
        Assert.Equal("Nns", well.Dn7Name);

        well.Dn7Type = (Dn7WellTypeEnum)9;
        Assert.Throws<ArgumentOutOfRangeException>(() => well.Dn7Name);
    }
}
