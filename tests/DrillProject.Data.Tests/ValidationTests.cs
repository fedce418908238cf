/*
 * Exercises validation on reference entities, read through the property-name indexer, Error and
 * HasErrors. Attribute checks give per-property messages, and cross-field validators report a
 * backwards range on both ends. Autonomy checks depend on the season kind, and MovementId is
 * required only for one work kind. The static validators return "Convert error" when the context
 * object is of another type. A CustomValidation delegate adds results to the attribute checks, and
 * HasValidation switches all of them off.
 */
using System.ComponentModel.DataAnnotations;
using DrillProject.Data.Base;
using DrillProject.Data.Reference;
using Xunit;

namespace DrillProject.Data.Tests;

public class ValidationTests
{
    [Fact]
    public void IndexerErrorAndHasErrorsReportTheAttributeChecks()
    {
        // Guid.Empty fails the required type check and Penetration 0 fails its check, while
        // DrillingDuration 10 passes, so exactly two properties carry messages.
        var estimate = new RefEstimate { WellKindId = Guid.Empty, Penetration = 0, DrillingDuration = 10 };
        Assert.Equal("Не указан тип скважины", estimate["WellKindId"]);
        Assert.Equal("Некорректно указана проходка", estimate["Penetration"]);
        Assert.Null(estimate["DrillingDuration"]);
        Assert.True(estimate.HasErrors);
        // Error is expected to join the failing messages with Environment.NewLine, WellKindId
        // first.
        Assert.Equal("Не указан тип скважины" + Environment.NewLine + "Некорректно указана проходка", estimate.Error);
        Assert.Equal("Не указано название", new RefWell()["Name"]);

        // Fixing both values clears every message, and Error becomes null rather than an empty
        // string.
        estimate.WellKindId = Guid.NewGuid();
        estimate.Penetration = 2800;
        Assert.Null(estimate["WellKindId"]);
        Assert.Null(estimate["Penetration"]);
        Assert.False(estimate.HasErrors);
        Assert.Null(estimate.Error);
    }

    [Theory]
    [InlineData(null, false, false)]
    [InlineData("не идентификатор", false, false)]
    [InlineData("00000000-0000-0000-0000-000000000000", false, false)]
    [InlineData("00000000-0000-0000-0000-000000000000", true, true)]
    [InlineData("3f2504e0-4f89-11d3-9a0c-0305e82c3301", false, true)]
    public void RequiredGuidPassesAGuidAndTheEmptyOneOnlyWhenAllowed(string value, bool allowEmpty, bool valid)
    {
        // Null and unparsable strings always fail. The empty Guid passes only when AllowEmptyGuid
        // is true, and any other parsable Guid passes.
        Assert.Equal(valid, new RequiredGuidAttribute { AllowEmptyGuid = allowEmpty }.IsValid(value));
    }

    [Theory]
    [InlineData("OffsetFrom", "OffsetTo", "Некорректно указан отход от вертикали")]
    [InlineData("HorizontFrom", "HorizontTo", "Некорректно указана Длина ГС")]
    [InlineData("SidetrackFrom", "SidetrackTo", "Некорректно указана Длина дополнительных ГС")]
    [InlineData("PilotFrom", "PilotTo", "Некорректно указана Длина пилотов")]
    public void EstimateRangeMustNotRunBackwards(string from, string to, string message)
    {
        // SetPropertyValue sets by name, so one test covers all four From/To pairs. With only To
        // set to 100, the pair is accepted.
        var estimate = new RefEstimate();
        estimate.SetPropertyValue(to, 100.0);
        Assert.Null(estimate[to]);

        // From 300 above To 100 runs the range backwards. The same message is expected on both
        // ends and as the whole of Error.
        estimate.SetPropertyValue(from, 300.0);
        Assert.Equal(message, estimate[from]);
        Assert.Equal(message, estimate[to]);
        Assert.Equal(message, estimate.Error);

        // Equal ends, 300 to 300, are accepted, so only From greater than To counts as backwards.
        estimate.SetPropertyValue(to, 300.0);
        Assert.Null(estimate[from]);
        Assert.Null(estimate[to]);
    }

    [Theory]
    [InlineData(AutonomyOnRoadsKind.Весной, true, false)]
    [InlineData(AutonomyOnRoadsKind.Осенью, false, true)]
    [InlineData(AutonomyOnRoadsKind.ВеснойИОсенью, true, true)]
    [InlineData(AutonomyOnRoadsKind.Круглогодично, false, false)]
    public void AutonomyPeriodsAreCheckedInTheirSeasons(AutonomyOnRoadsKind kind, bool springChecked, bool autumnChecked)
    {
        const string spring = "Некорректно указан период автономии по дорогам весной!";
        const string autumn = "Некорректно указан период автономии по дорогам осенью!";
        // Both error flags are true, so only the season kind decides whether a message appears.
        // Круглогодично checks neither season, and ВеснойИОсенью checks both.
        var cluster = new RefCluster { AutonomyOnRoads = kind, AutonomySpringHasErrors = true, AutonomyAutumnHasErrors = true };
        var field = new RefField { AutonomyOnRoads = kind, AutonomySpringHasErrors = true, AutonomyAutumnHasErrors = true };

        // Cluster and field are expected to give identical results for the same kind.
        Assert.Equal(springChecked ? spring : null, cluster["AutonomySpring"]);
        Assert.Equal(autumnChecked ? autumn : null, cluster["AutonomyAutumn"]);
        Assert.Equal(springChecked ? spring : null, field["AutonomySpring"]);
        Assert.Equal(autumnChecked ? autumn : null, field["AutonomyAutumn"]);
    }

    [Fact]
    public void SchemeItemNeedsAMovementOnlyForПередвижка()
    {
        // With Бурение the item needs no movement; MovementId is required only while CurrentWorkId
        // is Передвижка.
        var item = new RefWorkSchemeItem { SchemeId = Guid.NewGuid(), CurrentWorkId = RefWork.Бурение };
        Assert.Null(item["MovementId"]);

        item.CurrentWorkId = RefWork.Передвижка;
        Assert.Equal("Не указана передвижка", item["MovementId"]);

        // Any new Guid satisfies the movement requirement.
        item.MovementId = Guid.NewGuid();
        Assert.Null(item["MovementId"]);
        // A fresh item fails the scheme check because SchemeId is left unset.
        Assert.Equal("Не указана схема", new RefWorkSchemeItem()["SchemeId"]);
    }

    [Fact]
    public void RigCategoryAndRigUsageNeedAName()
    {
        Assert.Equal("Не указано название категории БУ", new RefRigCategory()["Name"]);
        Assert.Equal("Не указано название БУ", new RefRigUsage()["Name"]);
        // Any non-empty name clears the message.
        Assert.Null(new RefRigUsage { Name = "БУ-3000" }["Name"]);
    }

    [Fact]
    public void ValidatorsOnAnotherTypeReportConvertError()
    {
        // The context object is a RefWell, which none of these validators handles. Each must
        // return a "Convert error" result rather than throw, whatever the passed value.
        var context = new ValidationContext(new RefWell()) { MemberName = "Name" };
        var results = new[]
        {
            RefEstimateValidator.ValidateOffset(null, context),
            RefEstimateValidator.ValidateHorizont(null, context),
            RefEstimateValidator.ValidateSidetrack(null, context),
            RefEstimateValidator.ValidatePilot(null, context),
            RefFieldValidator.ValidateAutonomySpring(null, context),
            RefFieldValidator.ValidateAutonomyAutumn(null, context),
            RefClusterValidator.ValidateAutonomySpring(null, context),
            RefClusterValidator.ValidateAutonomyAutumn(null, context),
            RefWorkSchemeItemValidator.ValidateMovementId(null, context),
            RefRigModelDataValidator.ValidateCategoryName(null, context),
            RefRigModelDataValidator.ValidateRigUsageName(null, context),
        };
        Assert.All(results, r => Assert.Equal("Convert error", r.ErrorMessage));
    }

    [Fact]
    public void DrillingEstimateNameIsRequiredAsAString()
    {
        // With a name and both Guids set, nothing fails and Error is null.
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

        // Null and the empty string both count as a missing name.
        foreach (var name in new[] { null, "" })
        {
            estimate.Name = name;
            Assert.Equal("Не указано название ЦО", estimate["Name"]);
            Assert.True(estimate.HasErrors);
            Assert.Equal("Не указано название ЦО", estimate.Error);
        }
    }

    [Fact]
    public void DrillingEstimateRangesMustNotRunBackwards()
    {
        // 800 to 1200 is a valid offset range, so neither end has a message.
        var estimate = new RefDrillingEstimate { Name = "ЦО ГС 200-300", WellKindId = Guid.NewGuid(), WellCategoryId = Guid.NewGuid(), OffsetFrom = 800, OffsetTo = 1200 };
        Assert.Null(estimate["OffsetFrom"]);
        Assert.Null(estimate["OffsetTo"]);

        // Dropping OffsetTo to 500, below OffsetFrom 800, flags both ends with the offset message.
        estimate.OffsetTo = 500;
        Assert.Equal("Некорректно указан отход от вертикали", estimate["OffsetFrom"]);
        Assert.Equal("Некорректно указан отход от вертикали", estimate["OffsetTo"]);

        // 300 to 200 runs the Horizont pair backwards as well, and each pair reports its own
        // message.
        estimate.HorizontFrom = 300;
        estimate.HorizontTo = 200;
        Assert.Equal("Некорректно указана Длина ГС", estimate["HorizontFrom"]);
        Assert.Equal("Некорректно указана Длина ГС", estimate["HorizontTo"]);
    }

    [Fact]
    public void CustomValidationAddsItsResultsAndHasValidationOffHidesThem()
    {
        // CustomValidation gets the entity and the requested property name and returns extra
        // results. Here it fails Number while Number is below 1, which the next assert expects of
        // a new RefWell.
        var well = new RefWell
        {
            Name = "101",
            CustomValidation = (o, property) => property == "Number" && ((RefWell)o).Number < 1
                ? new List<ValidationResult> { new("Номер меньше 1", new[] { "Number" }) }
                : new List<ValidationResult>(),
        };
        Assert.Equal("Номер меньше 1", well["Number"]);
        // Name "101" passes its attribute check, and the delegate adds nothing for Name.
        Assert.Null(well["Name"]);
        Assert.Equal("Номер меньше 1", well.Error);

        // With HasValidation false, both attribute and custom results are hidden from the indexer
        // and from Error.
        well.HasValidation = false;
        Assert.Null(well["Number"]);
        Assert.Null(well.Error);

        // Validation is back on and Number 5 makes the delegate return an empty list, so HasErrors
        // is false.
        well.HasValidation = true;
        well.Number = 5;
        Assert.Null(well["Number"]);
        Assert.False(well.HasErrors);
    }

    [Fact]
    public void IncorrectIntervalIsTheEstimateError()
    {
        var estimate = new RefEstimate { Penetration = 0 };
        Assert.Equal("Некорректно указана проходка", estimate["Penetration"]);

        // IsIncorrectInterval makes Error the interval message even though Penetration still
        // fails. On its own it makes HasErrors true.
        estimate.IsIncorrectInterval = true;
        Assert.Equal("Некорректно указан интервал отхода от вертикали", estimate.Error);
        Assert.True(new RefEstimate { IsIncorrectInterval = true }.HasErrors);
    }
}
