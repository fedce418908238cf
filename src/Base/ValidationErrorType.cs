/*
 * Ranks validation results from none through information and warning to critical.
 */
namespace DrillProject.Data.Base
{
    public enum ValidationErrorType
    {
        None,
        Information,
        Warning,
        Critical,
    }
}
