/*
 * Lists the states of a remark (active, resolved, withdrawn or rejected), each with a display
 * description equal to its name.
 */
namespace DrillProject.Data.Task
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using Base;
    using LinqToDB;
    using LinqToDB.Mapping;

    public enum RemarkStatus
        {
            [Description("Активное")] Активное,
            [Description("Устраненное")] Устраненное,
            [Description("Снятое")] Снятое,
            [Description("Отклоненное")] Отклоненное,
        }
}
