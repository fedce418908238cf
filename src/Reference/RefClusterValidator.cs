/*
 * Validates a RefCluster's spring and autumn autonomy periods. Each check applies only when the
 * cluster's AutonomyOnRoads kind includes that season, and then it reports the model's own error
 * flag. The value argument is not consulted; the result depends only on the object taken from the
 * ValidationContext.
 */
namespace DrillProject.Data.Reference
{
    using System.ComponentModel.DataAnnotations;


    /// <summary> Класс проверки модели </summary>
    public class RefClusterValidator
    {
        /// <summary> Проверка periodSpring</summary>
        /// <param name="value">Проверяемое значение</param>
        /// <param name="context">Параметры проверяемого объекта</param>
        public static ValidationResult ValidateAutonomySpring(int? value, ValidationContext context)
        {
            var model = context.ObjectInstance as RefCluster;
            if (model == null)
            {
                // Any object that is not a RefCluster, including null, fails with this message
                // attached to the member being validated.
                return new ValidationResult("Convert error", new[] { context.MemberName });
            }

            // A season that is not selected needs no check; with AutonomyOnRoads set to Осенью,
            // the spring period passes whatever AutonomySpringHasErrors holds.
            if (model.AutonomyOnRoads != AutonomyOnRoadsKind.Весной
                && model.AutonomyOnRoads != AutonomyOnRoadsKind.ВеснойИОсенью)
            {
                return ValidationResult.Success;
            }

            if (model.AutonomySpringHasErrors)
            {
                return new ValidationResult("Некорректно указан период автономии по дорогам весной!",
                    new[] { context.MemberName });
            }

            return ValidationResult.Success;
        }

        /// <summary> Проверка periodAutumn</summary>
        /// <param name="value">Проверяемое значение</param>
        /// <param name="context">Параметры проверяемого объекта</param>
        public static ValidationResult ValidateAutonomyAutumn(int? value, ValidationContext context)
        {
            var model = context.ObjectInstance as RefCluster;
            if (model == null)
            {
                return new ValidationResult("Convert error", new[] { context.MemberName });
            }

            // Mirrors the spring check: only Осенью or ВеснойИОсенью lead on to the autumn error
            // flag.
            if (model.AutonomyOnRoads != AutonomyOnRoadsKind.Осенью
                && model.AutonomyOnRoads != AutonomyOnRoadsKind.ВеснойИОсенью)
            {
                return ValidationResult.Success;
            }

            if (model.AutonomyAutumnHasErrors)
            {
                return new ValidationResult("Некорректно указан период автономии по дорогам осенью!",
                    new[] { context.MemberName });
            }

            return ValidationResult.Success;
        }
    }
}
