/*
 * Holds one warning or error about a plan: its section, its kind, its text, and the object and
 * field it concerns. It has no Table or Column attributes, so it is a plain change-notifying
 * object. It is built either empty, for deserialization, or fully through the second constructor.
 */
using System;
using System.Linq.Expressions;
using DrillProject.Data.Base;

namespace DrillProject.Data.Plan
{
	/// <summary>
	/// Предупреждений ошибки в плане
	/// </summary>
	public class DrillMessage : BaseObject
	{
		#region Fields

		private string         _fieldName;
		/// <summary>
		/// Kind and Section hold their enums' zero values until assigned.
		/// </summary>
		private DrillMessageKind _kind;
		private Guid? _objectId;
		private string         _objectName;
		private DrillMessageSection _section;
		private string         _text;

		#endregion // Fields

		#region Constructors

		/// <summary>Конструктор для десериализации</summary>
		public DrillMessage()
		{
		}

		/// <summary>
		/// Assigns through the properties, so each argument passes the setter's equality check.
		/// Arguments equal to the field defaults, such as a null fieldName or an enum's zero value,
		/// leave the field as is and raise nothing. Every other argument raises one notification.
		/// </summary>
		public DrillMessage(DrillMessageSection section, DrillMessageKind kind, string text, 
			Guid? objectId, string objectName, string fieldName = null)
		{
			Section     = section;
			Kind        = kind;
			ObjectId    = objectId;
			ObjectName   = objectName;
			FieldName   = fieldName;
			Text        = text;
		}
		#endregion // Constructors

		#region Public properties

		/// <summary>Отображаемое имя свойства</summary>
		public string FieldName
		{
			get { return _fieldName; }
			set
			{
				if (_fieldName != value)
				{
					_fieldName = value;
					this.RaisePropertyChanged(() => FieldName);
				}
			}
		}

		/// <summary>Вид сообщения</summary>
		public DrillMessageKind Kind
		{
			get { return _kind; }
			set
			{
				if (_kind != value)
				{
					_kind = value;
					this.RaisePropertyChanged(() => Kind);
				}
			}
		}

		/// <summary>Id объекта, получившего ошибку</summary>
		public Guid? ObjectId
		{
			get { return _objectId; }
			set
			{
				// ObjectId may be null for a message not tied to a single object; assigning null
				// over null raises nothing.
				if (_objectId != value)
				{
					_objectId = value;
					this.RaisePropertyChanged(() => ObjectId);
				}
			}
		}

		/// <summary>Название объекта, получившего ошибку</summary>
		public string ObjectName
		{
			get { return _objectName; }
			set
			{
				if (_objectName != value)
				{
					_objectName = value;
					this.RaisePropertyChanged(() => ObjectName);
				}
			}
		}

		/// <summary>Раздел проекта бурения</summary>
		public DrillMessageSection Section
		{
			get { return _section; }
			set
			{
				if (_section != value)
				{
					_section = value;
					this.RaisePropertyChanged(() => Section);
				}
			}
		}

		/// <summary>В чём именно состоят ошибки</summary>
		public string Text
		{
			get { return _text; }
			set
			{
				if (_text != value)
				{
					_text = value;
					this.RaisePropertyChanged(() => Text);
				}
			}
		}
		#endregion // Public properties
	}
}
