namespace DrillProject.Data.Base
{
    /// <summary>Интерфейс для объектов поддерживающих владельца</summary>
    public interface ISupportOwner
    {
        /// <summary>ID Компании - владелица объекта</summary>
        System.Guid? CompanyId { get; set; }
    }
}
