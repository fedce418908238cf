/*
 * Custom validation that fails when a RefWorkSchemeItem's current work is Передвижка but no
 * MovementId is set. Any other object instance yields a "Convert error" result tied to the member
 * being validated.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DrillProject.Data.Reference
{
	public class RefWorkSchemeItemValidator
	{
		public static ValidationResult ValidateMovementId(Guid? value, ValidationContext context)
		{
			var obj = context.ObjectInstance as RefWorkSchemeItem;
			if (obj == null)
			{
				return new ValidationResult("Convert error", new[] { context.MemberName });
			}

			if (obj.CurrentWorkId == RefWork.Передвижка)
			{
				if (!obj.MovementId.HasValue)
				{
					return new ValidationResult("Не указана передвижка", new[] { context.MemberName });
				}
			}

			return ValidationResult.Success;
		}
	}
}
