/*
 * Gives data objects change notification, a dirty flag, a value snapshot with undo, validation and
 * reflective copying. Property changes raised through the OnPropertyChanged overrides set the
 * dirty flag; AcceptChanges stores every public read/write property value, and RejectChanges
 * writes those values back. Validation runs when the IDataErrorInfo indexer or ValidateProperty is
 * called. It combines data-annotation results with the optional CustomValidation delegate and
 * stores one message per property. Error and HasErrors read those stored messages and the
 * IsDuplicate flag. Copying and cloning walk a static per-type cache of read/write properties, and
 * a second static cache holds table names built from TableAttribute.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using BLToolkit.DataAccess;
using BLToolkit.EditableObjects;
using BLToolkit.Reflection;

using LinqToDB;
using LinqToDB.Mapping;

using Newtonsoft.Json;

using Prism.Mvvm;

namespace DrillProject.Data.Base {
    /// <summary>
    /// Базовый класс данных
    /// </summary>
    [Serializable]
    public abstract class BaseObject : BindableBase, IEditable, IDataErrorInfo, IDisposable {
        /// <summary>
        /// Takes the name from a lambda such as () =&gt; Name and passes it to the string overload,
        /// so this path also marks the object dirty.
        /// </summary>
        protected virtual void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression) {
            string prop = PropertySupport.ExtractPropertyName(propertyExpression);
            OnPropertyChanged(prop);
        }
        
        /// <summary>
        /// Получить имя перечисления
        /// </summary>
        /// <param name="enumObj">Перечисление</param>
        /// <param name="firstName">true - сначала Display, false - сначала Description (по умолчанию)</param>
        /// <returns>Описание</returns>
        public static string GetEnumName(Enum enumObj, bool firstName = false) {
            // By default Description is tried before Display; with firstName true, Display is
            // tried first. When neither attribute is present, ToString() is returned.
            if (enumObj == null) {
                return null;
            }
            // For a value with no named member (ToString gives "5") or a combined flags value ("A,
            // B"), GetField finds nothing, so null is returned rather than the text.
            var fi = enumObj.GetType().GetField(enumObj.ToString());
            if (fi == null) {
                return null;
            }
            if (!firstName) {
                var attributes = fi.GetCustomAttributes(typeof(DescriptionAttribute), true).ToArray();
                if (attributes.Any()) {
                    var d = attributes[0] as DescriptionAttribute;
                    if (d == null) {
                        return enumObj.ToString();
                    }
                    return d.Description;
                }
                attributes = fi.GetCustomAttributes(typeof(DisplayAttribute), true).ToArray();
                if (attributes.Any()) {
                    var d = attributes[0] as DisplayAttribute;
                    if (d == null) {
                        return enumObj.ToString();
                    }
                    // A Display attribute whose Name is not set returns null here; the code does
                    // not fall back to ToString.
                    return d.Name;
                }
            }
            else {
                var attributes = fi.GetCustomAttributes(typeof(DisplayAttribute), true).ToArray();
                if (attributes.Any()) {
                    var d = attributes[0] as DisplayAttribute;
                    if (d == null) {
                        return enumObj.ToString();
                    }
                    return d.Name;
                }
                attributes = fi.GetCustomAttributes(typeof(DescriptionAttribute), true).ToArray();
                if (attributes.Any()) {
                    var d = attributes[0] as DescriptionAttribute;
                    if (d == null) {
                        return enumObj.ToString();
                    }
                    return d.Description;
                }
            }
            return enumObj.ToString();
        }

        /// <summary>
        /// Установить значения для всего списка
        /// </summary>
        /// <param name="list">Список</param>
        /// <param name="propertyName">Имя свойства</param>
        /// <param name="value">Значение</param>
        public static void SetPropertyValue(IList list, string propertyName, object value) {
            // A null list is ignored without error.
            if(list == null) {
                return;
            }
            // OfType skips null entries and entries that are not BaseObject. Items are changed one
            // at a time, so if a later item lacks the property and throws, the earlier items keep
            // the new value.
            list
                .OfType<BaseObject>()
                .ToList()
                .ForEach(i => {
                    i.SetPropertyValue(propertyName, value);
                });
        }

        /// <summary>
        /// Копирование свойства
        /// </summary>
        /// <param name="property">Свойста</param>
        /// <param name="source">Источник (здесь можно поменять копируемое значение)</param>
        /// <param name="target">Цель (себя)</param>
        protected virtual bool CopyProperty(PropertyInfo property, BaseObject source, BaseObject target) {
            // Override this and return true when the property has been handled, for example set to
            // an adjusted value or deliberately skipped. The base version returns false, so
            // CopyProperties falls back to a plain reflective copy.
            return false;
        }

        /// <summary>
        /// Клонирование объекта в себе
        /// </summary>
        /// <param name="source">Источник</param>
        /// <param name="target">Цель</param>
        /// <param name="excludeProperties">Исключать эти свойства</param>
        protected virtual void CopyProperties(BaseObject source, BaseObject target, IList<string> excludeProperties = null) {
            // Properties are taken from the target's runtime type but read from the source with
            // the same PropertyInfo. The source must therefore be an instance of each property's
            // declaring type, or GetValue throws.
            foreach (var property in GetPropertyInfos(target)) {
                // Names are matched exactly; Clone passes "Id" here.
                if (excludeProperties != null && excludeProperties.Contains(property.Name)) {
                    continue;
                }
                if(CopyProperty(property, source, target)) {
                    continue;
                }
                // This is a shallow copy: lists and nested objects end up shared by source and
                // target. The copy also includes the inherited CustomValidation, HasValidation and
                // IsDuplicate.
                property.SetValue(target, property.GetValue(source, null), null);
            }
        }

        /// <summary>
        /// Maps a property name to its current error text. SetPropertyError and HasPropertyError
        /// write it; the indexer, Error and HasErrors read it.
        /// </summary>
        private Dictionary<string, string> _errorProperties = new Dictionary<string, string>();
        /// <summary>
        /// Filled by AcceptChanges and written back by RejectChanges; empty until the first
        /// AcceptChanges.
        /// </summary>
        private Dictionary<PropertyInfo, object> _storedProperties = new Dictionary<PropertyInfo, object>();

        /// <summary>
        /// Инфо о свойствах
        /// </summary>
        protected virtual PropertyInfo[] GetPropertyInfos(object entity) {
            // Returns the public instance properties that have both a getter and a setter, cached
            // per runtime type. IsDirty and the indexer are left out because they have no setter.
            var tp = entity.GetType();
            PropertyInfo[] pp;
            // CloneData is static and shared by every instance, so it is a concurrent dictionary;
            // two threads may both build the same array, and the last one is kept.
            if(!CloneData.ContainsKey(tp)) {
                pp = entity.GetType()
                    .GetProperties(BindingFlags.Instance | BindingFlags.Public)
                    .Where(i => {
                        if (!i.CanWrite) {
                            return false;
                        }
                        if (!i.CanRead) {
                            return false;
                        }
                        return true;
                    })
                    .ToArray();
                CloneData[tp] = pp;
            }
            else {
                pp = CloneData[tp];
            }
            return pp;
        }

        /// <summary>
        /// Shared by copying (CopyProperties) and by name lookup (SetPropertyValue).
        /// </summary>
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> CloneData = new ConcurrentDictionary<Type, PropertyInfo[]>();
        /// <summary>
        /// A plain dictionary, so every access in GetTableName happens under a lock on it.
        /// </summary>
        private static readonly Dictionary<Type, string> TableNames = new Dictionary<Type, string>();

        /// <summary>
        /// Starts true, so the indexer validates from the first binding.
        /// </summary>
        private bool _hasValidation = true;

        #region INotifyDataErrorInfo Members
        /// <summary>
        /// Устновить ошибку для свойства
        /// </summary>
        public virtual void SetPropertyError(string propertyName, string error) {
            // A blank or whitespace-only error removes the entry; any other text adds or replaces
            // it. The entry lasts only until the property is validated again, because
            // HasPropertyError then rewrites or removes the same key.
            if (_errorProperties.ContainsKey(propertyName)) {
                if (string.IsNullOrWhiteSpace(error)) {
                    _errorProperties.Remove(propertyName);
                }
                else {
                    _errorProperties[propertyName] = error;
                }
            }
            else {
                if (!string.IsNullOrWhiteSpace(error)) {
                    _errorProperties.Add(propertyName, error);
                }
            }
        }

        /// <summary>
        /// Установить значение для свойства
        /// </summary>
        /// <param name="propertyName">Имя свойства</param>
        /// <param name="value">Значение</param>
        public virtual void SetPropertyValue(string propertyName, object value) {
            // Searches the cached read/write properties by exact name. A read-only or unknown name
            // throws ArgumentNullException carrying the type and property names, and a value of
            // the wrong type makes SetValue throw.
            var prop = GetPropertyInfos(this)
                .FirstOrDefault(i => i.Name == propertyName);

            if (prop == null) {
                throw new ArgumentNullException("Property not found. Type=" + GetType().Name + ", Property=" + propertyName);
            }

            prop.SetValue(this, value, null);
        }

        [Newtonsoft.Json.JsonIgnore]
        [LinqToDB.Mapping.NotColumn]
        protected virtual string IsDuplicateMessage {
            get {
                return "Запись дублируется";
            }
        }
        #endregion
        /// <summary>
        /// Built on the first AcceptChanges for this instance, with the same read/write filter as
        /// GetPropertyInfos.
        /// </summary>
        private List<PropertyInfo> _typeProperties;


        /// <summary>
        /// Set by every tracked notification and cleared only by AcceptChanges or RejectChanges.
        /// </summary>
        bool _isDirty;

        /// <summary>
        /// Every notification through this overload marks the object dirty.
        /// RaisePropertyChanged(string), RefreshProperty and both lambda overloads all come through
        /// here.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            _isDirty = true;
        }

        /// <summary>
        /// With trackChanges false the notification still goes out, but the dirty flag is left as
        /// it was.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName, bool trackChanges) {
            base.OnPropertyChanged(propertyName);
            if (trackChanges) {
                _isDirty = true;
            }
        }

        /// <summary>
        /// Same as OnPropertyChanged(string): always marks the object dirty.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName) {
            OnPropertyChanged(propertyName);
        }

        [Obsolete("Use CallerMemberName")]
        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression) {
            OnPropertyChanged(PropertySupport.ExtractPropertyName(propertyExpression));
        }

        #region IEditable Members

        /// <summary>
        /// Saves the current value of each public read/write property, Id and CustomValidation
        /// included. The snapshot is shallow: a list is stored by reference, so later changes
        /// inside that list are not undone by RejectChanges.
        /// </summary>
        public virtual void AcceptChanges() {
            if (_typeProperties == null) {
                _typeProperties = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(i => i.CanRead && i.CanWrite).ToList();
            }

            foreach (var info in _typeProperties) {
                _storedProperties[info] = info.GetValue(this, null);
            }

            _isDirty = false;
        }

        /// <summary>
        /// Writes back the last snapshot; before any AcceptChanges nothing is restored and only the
        /// flag is reset. Setters that raise notifications set the dirty flag again during the
        /// loop, so the flag must be cleared after it.
        /// </summary>
        public virtual void RejectChanges() {
            foreach (var kvp in _storedProperties) {
                kvp.Key.SetValue(this, kvp.Value, null);
            }

            _isDirty = false;
        }

        [Newtonsoft.Json.JsonIgnore]
        [LinqToDB.Mapping.NotColumn]
        public virtual bool IsDirty {
            // Records that a notification happened, not that a value differs: setting a property
            // back to its old value still leaves the object dirty.
            get { return _isDirty; }
        }

        #endregion

        #region IDataErrorInfo Members

        [JsonIgnore, NotColumn]
        public virtual string this[string columnName] {
            // Each read validates the named property again and returns all of its messages joined
            // by line breaks, or null. When HasValidation is false, stored errors are neither
            // checked nor changed.
            get {
                if (!HasValidation) {
                    return null;
                }

                ValidateProperty(columnName);

                return _errorProperties.ContainsKey(columnName) ? _errorProperties[columnName] : null;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [LinqToDB.Mapping.NotColumn]
        public virtual string Error {
            get {
                // Lists only properties already validated through the indexer or ValidateProperty,
                // or set through SetPropertyError. Distinct shows a shared message once: Name and
                // Code both failing with "Required" give "Required" a single time.
                if (IsDuplicate) {
                    return IsDuplicateMessage;
                }
                if (!HasValidation || !HasErrors) {
                    return null;
                }

                var errorBuilder = new System.Text.StringBuilder();

                _errorProperties.Select(i => i.Value).Distinct().ToList().ForEach(i => {
                    errorBuilder.AppendLine(i);
                });

                // Removes the line break left by the last AppendLine.
                return errorBuilder.ToString().TrimEnd(new[] { '\r', '\n' });
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// After this call the object should not be validated, accepted or rejected, because those
        /// members use the nulled fields. HasErrors is the exception: it checks for null.
        /// </summary>
        public void Dispose() {
            _errorProperties = null;
            _storedProperties = null;
            _typeProperties = null;
            CustomValidation = null;
        }

        #endregion

        #region Clone & Copy

        /// <summary>
        /// T needs a public parameterless constructor. T's properties are read from this instance,
        /// so this must be a T or a type derived from it.
        /// </summary>
        public virtual T Clone<T>(bool createNewId = true) where T : BaseObject {
            var result = (T)Activator.CreateInstance(typeof(T));
            // Set before the copy (which leaves Id out) so CopyProperty sees the final Id. With
            // createNewId false, the clone shares its key with the source.
            result.Id = createNewId ? Guid.NewGuid() : Id;
            result.CopyFrom(this, new[] { "Id" });
            return result;
        }

        /// <summary>
        /// The CopyProperty hook that runs is the override on this object, which here is the
        /// target.
        /// </summary>
        public virtual void CopyFrom(BaseObject source, IList<string> excludeProperties = null) {
            CopyProperties(source, this, excludeProperties);
        }

        /// <summary>
        /// Properties come from the target's type, but the CopyProperty hook that runs is this
        /// object's override, not the target's.
        /// </summary>
        public virtual void CopyTo(BaseObject target, IList<string> excludeProperties = null) {
            CopyProperties(this, target, excludeProperties);
        }

        #endregion
        #region Методы

        /// <summary>
        /// Returns "Schema.Name" from the type's TableAttribute, for example Schema "dbo" and Name
        /// "Wells" give "dbo.Wells", and throws if the attribute is absent. The check and the
        /// insert use separate locks, so two threads may both build the name; the second one simply
        /// overwrites it.
        /// </summary>
        public virtual string GetTableName() {
            var tp = GetType();
            lock (TableNames) {
                if (TableNames.ContainsKey(tp)) {
                    return TableNames[tp];
                }
            }
            var attr = TypeHelper.GetAttributes(GetType(), typeof(TableAttribute))
                .OfType<TableAttribute>()
                .FirstOrDefault();
            if (attr == null) {
                throw new Exception("TableAttribute not found. Type = " + GetType().FullName);
            }
            // Gives the name in Schema.Name form; an empty Schema leaves a leading dot.
            var tableName = attr.Schema + "." + attr.Name;
            lock (TableNames) {
                if (!TableNames.ContainsKey(tp)) {
                    TableNames.Add(tp, tableName);
                }
                else {
                    TableNames[tp] = tableName;
                }
            }
            return tableName;
        }

        /// <summary>
        /// Проверить объект на ошибки
        /// </summary>
        protected virtual bool HasPropertyError(string propertyName, out string errorMessage, out ValidationErrorType errorType) {

            // Returns true when at least one result names propertyName, and keeps the stored error
            // entry for that property up to date.
            errorType = ValidationErrorType.None;

            var output = new List<ValidationResult>();

            var context = new ValidationContext(this, null, null) {
                MemberName = propertyName
            };

            // MemberName on the context does not narrow TryValidateObject: with
            // validateAllProperties true it checks every property, and the results are filtered
            // below.
            Validator.TryValidateObject(this, context, output, true);

            // call additional validation
            if (CustomValidation != null) {
                // The delegate gets this object and the property name, and must return a list (it
                // may be empty), since AddRange throws on null.
                output.AddRange(CustomValidation.Invoke(this, propertyName));
            }

            // process the results
            if (output.Any()) {
                var builder = new System.Text.StringBuilder();

                // Only results whose MemberNames include this property count; object-level results
                // with no member names are ignored here.
                var errors = output.Where(i => i.MemberNames.Contains(propertyName)).ToList();

                errors.ForEach(i => {
                    builder.AppendLine(i.ErrorMessage);
                });

                errorMessage = builder.ToString();

                // If results exist but none name this property, the message is empty, so the entry
                // is removed and false is returned.
                if (!string.IsNullOrWhiteSpace(errorMessage)) {
                    _errorProperties[propertyName] = errorMessage.TrimEnd(new[] { '\r', '\n' });
                    // A result can carry the name of a ValidationErrorType member among its
                    // MemberNames to set errorType. When several match, the last in enum order
                    // wins; with no match it stays None.
                    foreach (ValidationErrorType value in Enum.GetValues(typeof(ValidationErrorType))) {
                        if (errors.Any(i => i.MemberNames.Contains(value.ToString()))) {
                            errorType = value;
                        }
                    }
                    return true;
                }
                _errorProperties.Remove(propertyName);
                return false;
            }

            // With no results at all, the property's stored error is cleared.
            errorMessage = string.Empty;

            if (_errorProperties.ContainsKey(propertyName)) {
                _errorProperties.Remove(propertyName);
            }

            return false;
        }

        /// <summary>
        /// Проверить свойство на ошибки
        /// </summary>
        public void ValidateProperty(string propertyName) {
            // Only updates the stored error; no notification is raised, so bound views learn of
            // the new state only when they query the indexer again.
            string errorMessage;
            ValidationErrorType errorType;
            HasPropertyError(propertyName, out errorMessage, out errorType);
        }

        /// <summary>
        /// Обновить свойство (как будто изменилось)
        /// </summary>
        /// <param name="propertyName">Наименование свойства</param>
        public void RefreshProperty(string propertyName) {
            // Makes bindings query the getter and the indexer again. Because it goes through
            // OnPropertyChanged, it also marks the object dirty.
            OnPropertyChanged(propertyName);
        }

        #endregion
        #region Свойства

        /// <summary>
        /// Выполнить кастомную проверку для объекта
        /// </summary>
        [XmlIgnore]
        [LinqToDB.Mapping.NotColumn]
        [Newtonsoft.Json.JsonIgnore]
        public Func<BaseObject, string, IList<ValidationResult>> CustomValidation { get; set; }

        /// <summary>
        /// Имеется ли валидация
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [LinqToDB.Mapping.NotColumn]
        public bool HasValidation {
            // False stops the indexer from validating and makes Error ignore stored messages,
            // though not IsDuplicate; HasErrors still counts the stored entries.
            get { return _hasValidation; }
            set {
                SetProperty(ref _hasValidation, value);
            }
        }

        /// <summary>
        /// Содержит ли ошибки
        /// </summary>
        [JsonIgnore, NotColumn]
        public virtual bool HasErrors {
            get {
                // Reflects stored entries only; no validation runs here.
                return (_errorProperties != null && _errorProperties.Any()) || IsDuplicate;
            }
        }

        /// <summary>
        /// The primary key, mapped to column "dbid" and serialized as "_id".
        /// </summary>
        [LinqToDB.Mapping.PrimaryKey, Column("dbid"), Key, JsonProperty("_id")]
        public virtual Guid Id {
            get {
                return _id;
            }
            set {
                SetProperty(ref _id, value);
            }
        }

        private Guid _id;

        /// <summary>
        /// Set from outside; while true it makes HasErrors true and Error return
        /// IsDuplicateMessage, whatever HasValidation is.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [LinqToDB.Mapping.NotColumn]
        public bool IsDuplicate { get; set; }
        #endregion
    }
}
