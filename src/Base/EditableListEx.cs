/*
 * Extends EditableList with lookup by Guid key. The key selector is found once for each item type,
 * and an Id-to-item dictionary is built on first lookup and dropped by list change events and
 * Clear. Dirty checking also looks inside the items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

using BLToolkit.DataAccess;
using BLToolkit.EditableObjects;
using BLToolkit.Reflection;

namespace DrillProject.Data.Base {
    public class EditableListEx<T> : EditableList<T> where T : class {
        /// <summary>
        /// Built once for each closed T: subclasses of BaseObject use Id; other types use the first
        /// Guid member marked Key or PrimaryKey. The result is null when no such member exists.
        /// </summary>
        private static readonly Func<T, Guid> KeySelector = CreateKeySelector();

        private Dictionary<Guid, T> _dictionary;

        public EditableListEx() {
        }

        public EditableListEx(ICollection<T> c)
            : base((System.Collections.ICollection)c) {
        }

        private static Func<T, Guid> CreateKeySelector() {
            if (typeof(T).IsSubclassOf(typeof(BaseObject))) {
                return f => ((BaseObject)(object)f).Id;
            }
            foreach (MemberAccessor ma in TypeAccessor.GetAccessor<T>()) {
                if (ma.GetAttribute<KeyAttribute>() != null && ma.Type == typeof(Guid)) {
                    return f => ma.GetGuid(f);
                }
                if (ma.GetAttribute<PrimaryKeyAttribute>() != null && ma.Type == typeof(Guid)) {
                    return f => ma.GetGuid(f);
                }
            }
            return null;
        }
        protected override void OnListChanged(ListChangedEventArgs e) {
            // The lookup is rebuilt lazily after adds, deletes, resets and item changes, such as a
            // new Id.
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.ItemChanged) {
                _dictionary = null;
            }
            base.OnListChanged(e);
        }

        /// <summary>
        /// Очистка
        /// </summary>
        public override void Clear() {
            base.Clear();
            // Drops the lookup directly as well, not only through the list change event.
            _dictionary = null;
        }

        /// <summary>
        /// True only for items in the list's NewItems collection.
        /// </summary>
        public virtual bool IsNewItem(T item) {
            return NewItems != null && NewItems.Contains(item);
        }
        
        /// <summary>
        /// Поиск по id
        /// </summary>
        public T ByIdOrDefault(Guid? id) {
            // A null id returns null before any lookup is built.
            if (!id.HasValue) {
                return null;
            }
            if (_dictionary == null) {
                if (KeySelector == null) {
                    throw new Exception();
                }
                // ToDictionary throws on duplicate keys, for example two clones made with
                // createNewId false. A type with no Guid key throws above instead.
                _dictionary = this.ToDictionary(KeySelector);
            }
            T result;
            if (!_dictionary.TryGetValue(id.Value, out result)) {
                return null;
            }
            return result;
        }

        public IEnumerable<T> FilterById(Guid? id) {
            // A linear scan with no cache, so duplicate ids are allowed and all matches are
            // returned; a null id matches nothing. The filter runs only when the result is
            // enumerated.
            return this.Where(f => {
                var fid = KeySelector(f);
                if (!id.HasValue) {
                    return false;
                }
                return fid == id.Value;
            });
        }

        public override bool IsDirty {
            get {
                // Pending new or deleted items make the list dirty. Otherwise an item makes it
                // dirty if it is an EditableObject or an IEditable (such as BaseObject) that
                // reports IsDirty.
                if ((NewItems != null && NewItems.Count > 0) || (DelItems != null && DelItems.Count > 0)) {
                    return true;
                }
                foreach (var item in this) {
                    var o = item as EditableObject;
                    if (o != null) {
                        if (!o.IsDirty) {
                            continue;
                        }
                        return true;
                    }
                    var e = item as IEditable;
                    if(e != null && e.IsDirty) {
                        return true;
                    }
                }
                return false;
            }
        }

    }
}
