/*
 * Static callbacks for CustomValidation attributes. RefEstimateValidator compares the From and To
 * ends of a range on an estimate object, and RefFieldValidator reports autonomy-period errors on a
 * RefField. Each method takes the object under validation from ValidationContext.ObjectInstance
 * and returns a "Convert error" result when that object is not a type it handles. Any error is
 * attached to context.MemberName, so it appears on the property being validated. In
 * RefDrillingEstimate both ends of a range carry the same attribute, so one inverted range yields
 * an error on each end.
 */
namespace DrillProject.Data.Reference
{
    using System.ComponentModel.DataAnnotations;

    public class RefEstimateValidator
    {
        public static ValidationResult ValidateOffset(double? value, ValidationContext context)
        {
            // Works on a RefEstimate or a RefDrillingEstimate; any other object yields a
            // "Convert error" result rather than an exception.
            var estimate = context.ObjectInstance as RefEstimate;
            var drilling = context.ObjectInstance as RefDrillingEstimate;
            if (estimate == null && drilling == null)
                return new ValidationResult(
                    "Convert error",
                    new[] { context.MemberName });

            // Both ends are read from the instance, so the same check works whichever end is being
            // validated.
            var offsetFrom = estimate != null ? estimate.OffsetFrom : drilling.OffsetFrom;
            var offsetTo = estimate != null ? estimate.OffsetTo : drilling.OffsetTo;
            // An error arises only when both ends are set and To is strictly less than From. For
            // example, From 500 and To 300 fails, 300 and 300 passes, and a missing end passes.
            if (offsetTo.HasValue
                && offsetFrom.HasValue
                && offsetTo < offsetFrom)
            {
                return new ValidationResult(
                    "Некорректно указан отход от вертикали",
                    new[] { context.MemberName });
            }

            return ValidationResult.Success;
        }

        public static ValidationResult ValidateHorizont(double? value, ValidationContext context)
        {
            // This follows the same steps as ValidateOffset for ГС lengths: HorizontFrom 1000 with
            // HorizontTo 800 fails, while either end empty passes.
            var estimate = context.ObjectInstance as RefEstimate;
            var drilling = context.ObjectInstance as RefDrillingEstimate;
            if (estimate == null && drilling == null)
                return new ValidationResult(
                    "Convert error",
                    new[] {context.MemberName});

            var horizontFrom = estimate != null ? estimate.HorizontFrom : drilling.HorizontFrom;
            var horizontTo = estimate != null ? estimate.HorizontTo : drilling.HorizontTo;
            if (horizontTo.HasValue
                && horizontFrom.HasValue
                && horizontTo < horizontFrom)
            {
                return new ValidationResult(
                    "Некорректно указана Длина ГС",
                    new[] {context.MemberName});
            }

            return ValidationResult.Success;
        }

        public static ValidationResult ValidateSidetrack(double? value, ValidationContext context)
        {
            // Only RefEstimate is accepted here. A RefDrillingEstimate, which has no sidetrack
            // range, gets "Convert error".
            var estimate = context.ObjectInstance as RefEstimate;
            if (estimate == null)
                return new ValidationResult(
                    "Convert error",
                    new[] { context.MemberName });

            if (estimate.SidetrackTo.HasValue
                && estimate.SidetrackFrom.HasValue
                && estimate.SidetrackTo < estimate.SidetrackFrom)
            {
                return new ValidationResult(
                    "Некорректно указана Длина дополнительных ГС",
                    new[] { context.MemberName });
            }

            return ValidationResult.Success;
        }

        public static ValidationResult ValidatePilot(double? value, ValidationContext context)
        {
            var estimate = context.ObjectInstance as RefEstimate;
            if (estimate == null)
                return new ValidationResult(
                    "Convert error",
                    new[] { context.MemberName });

            // This uses the same rule as the other ranges: both ends must be set and PilotTo below
            // PilotFrom to fail.
            if (estimate.PilotFrom.HasValue
                && estimate.PilotTo.HasValue
                && estimate.PilotTo < estimate.PilotFrom)
            {
                return new ValidationResult(
                    "Некорректно указана Длина пилотов",
                    new[] { context.MemberName });
            }

            return ValidationResult.Success;
        }
	}

    public class RefFieldValidator
    {
        /// <summary>
        /// Spring errors are reported only when AutonomyOnRoads is Весной or ВеснойИОсенью and
        /// AutonomySpringHasErrors is set.
        /// </summary>
        public static ValidationResult ValidateAutonomySpring(int? value, ValidationContext context)
        {
            var field = context.ObjectInstance as RefField;
            if (field == null)
                return new ValidationResult(
                    "Convert error",
                    new[] { context.MemberName });

            // AutonomySpringHasErrors is read as already set on the field. When AutonomyOnRoads is
            // any other kind, such as Осенью, a set flag produces no spring error.
            if ((field.AutonomyOnRoads == AutonomyOnRoadsKind.Весной || field.AutonomyOnRoads == AutonomyOnRoadsKind.ВеснойИОсенью)
                && field.AutonomySpringHasErrors)
            {
                return new ValidationResult(
                    "Некорректно указан период автономии по дорогам весной!",
                    new[] { context.MemberName });
            }

            return ValidationResult.Success;
        }

        public static ValidationResult ValidateAutonomyAutumn(int? value, ValidationContext context)
        {
            var field = context.ObjectInstance as RefField;
            if (field == null)
                return new ValidationResult(
                            "Convert error",
                            new[] { context.MemberName });

            // This mirrors the spring check: it reports only for Осенью or ВеснойИОсенью and only
            // when AutonomyAutumnHasErrors is set.
            if ((field.AutonomyOnRoads == AutonomyOnRoadsKind.Осенью || field.AutonomyOnRoads == AutonomyOnRoadsKind.ВеснойИОсенью)
                && field.AutonomyAutumnHasErrors)
            {
                return new ValidationResult(
                    "Некорректно указан период автономии по дорогам осенью!",
                    new[] { context.MemberName });
            }

            return ValidationResult.Success;
        }
    }
}
