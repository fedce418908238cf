/*
 * Extends the standard property-changed arguments with the old and new values. It also declares
 * the handler delegate for events that pass these arguments.
 */
namespace DrillProject.Data.Base
{
    using System.ComponentModel;

    /// <summary>Аргументы уведомления об изменении свойства со старым и новым значениями</summary>
    public class PropertyNotificationEventArgs : PropertyChangedEventArgs
        {
            /// <summary>
            /// Without values, both OldValue and NewValue are null, so a handler cannot tell an
            /// unknown change from a change to null.
            /// </summary>
            public PropertyNotificationEventArgs(string propertyName)
                : this(propertyName, null, null)
                {
                }

            public PropertyNotificationEventArgs(string propertyName, object oldValue, object newValue)
                : base(propertyName)
                {
                    OldValue = oldValue;
                    NewValue = newValue;
                }

            /// <summary>Новое значение свойства</summary>
            public object NewValue { get; private set; }

            /// <summary>Прежнее значение свойства</summary>
            public object OldValue { get; private set; }
        }

    public delegate void PropertyNotificationEventHandler(object sender, PropertyNotificationEventArgs e);
}
