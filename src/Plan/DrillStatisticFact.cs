namespace DrillProject.Data.Plan
{
	/// <summary>
	/// Статистика фактически выполненных работ бурения
	/// </summary>
	public class DrillStatisticFact
		: DrillStatisticBase
	{

	}
}
