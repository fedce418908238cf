/*
 * Checks small domain rules: which RefWork ids each Is predicate accepts, the fixed order of
 * RigWorks, how LineId decides drilling or completion for a contractor, and how SmbDrillObject
 * reads its kind from uidType. It also covers the HasGas and HasHydrofracturing flags of a well,
 * how UsingCriterios counts filled criteria, and case-insensitive user roles. The work test reads
 * every public static Guid field of RefWork by reflection, so each predicate must reject every
 * other work id, including ids added later.
 */
using System.Reflection;
using DrillProject.Data.Administrate;
using DrillProject.Data.Reference;
using DrillProject.Data.Setting;
using Pv.Data.Wellsite;
using Xunit;

namespace DrillProject.Data.Tests;

public class DomainRuleTests
{
    [Fact]
    public void EachWorkPredicateMatchesItsOwnWorks()
    {
        var works = typeof(RefWork).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => f.FieldType == typeof(Guid)).Select(f => (Guid)f.GetValue(null)).ToList();
        var predicates = new (Func<Guid, bool> Test, Guid[] Works)[]
        {
            (RefWork.IsDrilling, new[] { RefWork.Бурение }),
            (RefWork.IsCompletion, new[] { RefWork.Освоение }),
            (RefWork.IsVnr, new[] { RefWork.ВНР }),
            (RefWork.IsFacilities, new[] { RefWork.Обустройство }),
            (RefWork.IsMontage, new[] { RefWork.Монтаж }),
            (RefWork.IsDemontage, new[] { RefWork.Демонтаж }),
            (RefWork.IsInstallationWork, new[] { RefWork.Монтаж, RefWork.Демонтаж }),
            (RefWork.IsMovement, new[] { RefWork.Передвижка }),
        };
        // Sorting both sides makes the comparison independent of field and array order; a
        // predicate that also accepted another work id would fail here.
        foreach (var (test, own) in predicates)
            Assert.Equal(own.OrderBy(i => i), works.Where(test).OrderBy(i => i));

        // RigWorks is compared in sequence, so its order matters. DrillingWorks is sorted before
        // comparing and must equal RigWorks plus ВводЭксплуатацию.
        Assert.Equal(
            new[] { RefWork.Мобилизация, RefWork.Монтаж, RefWork.Бурение, RefWork.Передвижка, RefWork.Стаскивание, RefWork.Демонтаж, RefWork.Демобилизация },
            RefWork.RigWorks);
        Assert.Equal(RefWork.RigWorks.Append(RefWork.ВводЭксплуатацию).OrderBy(i => i), RefWork.DrillingWorks.OrderBy(i => i));
    }

    [Fact]
    public void ContractorLineDecidesDrillingOrCompletion()
    {
        var drilling = new RefContractorDrilling();
        var completion = new RefContractorCompletion();
        // A new contractor of each class starts with a LineId that makes it drilling or
        // completion.
        Assert.True(drilling.IsDrilling && !drilling.IsCompletion);
        Assert.True(completion.IsCompletion && !completion.IsDrilling);

        // With an empty LineId neither flag holds, so both flags follow LineId rather than the
        // class.
        drilling.LineId = Guid.Empty;
        Assert.False(drilling.IsDrilling || drilling.IsCompletion);
    }

    [Fact]
    public void DrillObjectKindComesFromItsType()
    {
        Assert.True(new SmbDrillObject { uidType = v_company_structure.well_cluster }.IsCluster);
        Assert.True(new SmbDrillObject { uidType = v_company_structure.Field }.IsField);
        // Both the Field and OilField types count as a field.
        Assert.True(new SmbDrillObject { uidType = v_company_structure.OilField }.IsField);
        Assert.True(new SmbDrillObject { uidType = v_company_structure.well }.IsWell);
        var other = new SmbDrillObject { uidType = Guid.NewGuid() };
        Assert.False(other.IsCluster || other.IsField || other.IsWell);
    }

    [Fact]
    public void WellGasAndHydrofracturingFlags()
    {
        var oil = Guid.NewGuid();
        var well = new RefWell();
        Assert.False(well.HasGas);

        // Setting HasGas to true writes RefFluidType.Газ into FluidTypeId, and HasGas reads false
        // as soon as FluidTypeId holds another fluid.
        well.HasGas = true;
        Assert.Equal(RefFluidType.Газ, well.FluidTypeId);
        well.FluidTypeId = oil;
        Assert.False(well.HasGas);
        // Clearing HasGas changes FluidTypeId only when it holds the gas id: the other fluid id
        // survives, while the gas id is reset to null.
        well.HasGas = false;
        Assert.Equal(oil, well.FluidTypeId);
        well.HasGas = true;
        well.HasGas = false;
        Assert.Null(well.FluidTypeId);

        Assert.False(well.HasHydrofracturing);
        // A Hydrofracturing value of 2 makes HasHydrofracturing true.
        well.Hydrofracturing = 2;
        Assert.True(well.HasHydrofracturing);
    }

    [Fact]
    public void UsingCriteriosCountsTheCriteriaThatAreSet()
    {
        var estimate = new RefEstimate { OffsetFrom = 0, WellKindId = Guid.NewGuid(), HasPilot = true, Hydrofracturing = 1, HorizontFrom = 100 };
        // Only two of these five settings are counted; the four settings added below raise the
        // count from 2 to 6.
        Assert.Equal(2, estimate.UsingCriterios);
        estimate.OffsetTo = 800;
        estimate.WellCategoryId = Guid.NewGuid();
        estimate.FormationId = Guid.NewGuid();
        estimate.RigModelId = Guid.NewGuid();
        Assert.Equal(6, estimate.UsingCriterios);

        var setting = new SettingDn7 { WellKindId = Guid.NewGuid(), HasGas = false, IdGeoTarget = 7, Dn7Type = 1 };
        // For SettingDn7, setting the category, HasPilot and HasHydrofracturing = false takes the
        // count from 2 to 5.
        Assert.Equal(2, setting.UsingCriterios);
        setting.WellCategoryId = Guid.NewGuid();
        setting.HasPilot = true;
        setting.HasHydrofracturing = false;
        Assert.Equal(5, setting.UsingCriterios);
    }

    [Fact]
    public void UserRolesIgnoreCaseAndANameAuthenticates()
    {
        var user = new User { Name = "ivanov", Roles = new[] { "Planner" } };
        // A Name alone makes the user authenticated; a default User is neither authenticated nor
        // in any role.
        Assert.True(user.IsAuthenticated);
        Assert.True(user.IsInRole("PLANNER"));
        Assert.False(user.IsInRole("Admin"));
        Assert.False(new User().IsAuthenticated);
        Assert.False(new User().IsInRole("Planner"));
    }
}
