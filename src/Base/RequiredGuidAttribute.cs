/*
 * Validation attribute that accepts a value only if its string form parses as a Guid. That Guid
 * must also be non-empty, unless AllowEmptyGuid is set.
 */
namespace DrillProject.Data.Base
{
    using System;
    using System.ComponentModel.DataAnnotations;

    /// <summary>Проверка наличия значения идентификатора</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
    public class RequiredGuidAttribute : ValidationAttribute
        {
            /// <summary>Допускать пустой идентификатор</summary>
            public bool AllowEmptyGuid { get; set; }

            public override bool IsValid(object value)
                {
                    if (value == null)
                        { return false; }

                    Guid guid;
                    // Using ToString lets both Guid values and Guid strings pass; any other text
                    // fails.
                    if (! Guid.TryParse(value.ToString(), out guid))
                        { return false; }

                    return guid != Guid.Empty || AllowEmptyGuid;
                }
        }
}
