/*
 * Review states of a drill task, numbered 0, 1, 2 in declared order.
 */
namespace crs.model.DrillTask.Task
{
    /// <summary>Статус рассмотрения задания</summary>
    public enum DrillTaskStatus
    {
        НаРассмотрении,
        Утвержден,
        Отклонен,
    }
}
