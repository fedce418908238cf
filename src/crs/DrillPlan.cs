namespace crs.DrillPlan
{
    /// <summary>Вид плана бурения</summary>
    public enum DrillPlanKind
    {
        Основная,
        Exploration,
    }

    /// <summary>Тип плана: кабинетка или не кабинетка</summary>
    public enum DrillPlanType
    {
        НеКабинетка,
        Кабинетка,
    }

    /// <summary>Статус рассмотрения плана</summary>
    public enum DrillPlanStatus
    {
        НаРассмотрении,
        Утвержден,
        Отклонен,
    }
}
