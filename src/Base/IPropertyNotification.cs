namespace DrillProject.Data.Base
{
    using System.ComponentModel;

    /// <summary>Интерфейс для объектов, уведомляющих об изменении свойств со старым и новым значениями</summary>
    public interface IPropertyNotification : INotifyPropertyChanged
        {
            /// <summary>
            /// Raised along with PropertyChanged when the handler needs the old and new values.
            /// </summary>
            event PropertyNotificationEventHandler PropertyNotification;
        }
}
