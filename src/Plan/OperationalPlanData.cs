namespace DrillProject.Data.Plan
{
    /// <summary>
    /// Контейнер верхнего уровня для сохранения оперативного плана
    /// </summary>
    public class OperationalPlanData
    {
        /// <summary>
        /// Данные плана
        /// </summary>
        public DrillPlanData Data { get; set; }

        /// <summary>
        /// Заголовок плана
        /// </summary>
        public DrillPlanHeader Header { get; set; }
    }
}
