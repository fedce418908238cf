// Stand-in for BLToolkit (EditableObjects, Reflection, DataAccess), which no registry here serves.
// Only the members that DrillProject.Data calls, written from those callers.
namespace BLToolkit.EditableObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>An object that keeps its changes until they are accepted or rejected.</summary>
    public interface IEditable
    {
        void AcceptChanges();
        void RejectChanges();
        bool IsDirty { get; }
    }

    /// <summary>Base of editable objects that report their own changes.</summary>
    public abstract class EditableObject
    {
        public abstract bool IsDirty { get; }
    }

    /// <summary>
    /// A list of objects that records the items added (NewItems) and removed (DelItems) since the
    /// last AcceptChanges; RejectChanges undoes both and rejects each editable item. A property
    /// change of an item it holds is reported as ItemChanged.
    /// </summary>
    public class EditableArrayList : IList
    {
        private readonly ArrayList _items;

        public EditableArrayList()
        {
            _items = new ArrayList();
        }

        /// <summary>The given items are loaded items, not new ones.</summary>
        public EditableArrayList(ICollection c)
        {
            _items = new ArrayList(c);
            foreach (var item in _items)
                Listen(item, true);
        }

        public ArrayList NewItems { get; } = new ArrayList();

        public ArrayList DelItems { get; } = new ArrayList();

        public virtual bool IsDirty
        {
            get
            {
                if (NewItems.Count > 0 || DelItems.Count > 0)
                    return true;
                foreach (var item in _items)
                    if (item is IEditable e && e.IsDirty)
                        return true;
                return false;
            }
        }

        public virtual void AcceptChanges()
        {
            foreach (var item in _items)
                (item as IEditable)?.AcceptChanges();
            NewItems.Clear();
            DelItems.Clear();
        }

        public virtual void RejectChanges()
        {
            foreach (var item in NewItems)
            {
                _items.Remove(item);
                Listen(item, false);
            }
            foreach (var item in DelItems)
                Listen(item, true);
            _items.AddRange(DelItems);
            NewItems.Clear();
            DelItems.Clear();
            foreach (var item in _items)
                (item as IEditable)?.RejectChanges();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected virtual void OnListChanged(ListChangedEventArgs e)
        {
        }

        public int Count => _items.Count;

        public bool IsReadOnly => false;

        public object this[int index]
        {
            get => _items[index];
            set
            {
                RemoveAt(index);
                Insert(index, value);
            }
        }

        public int Add(object value)
        {
            Insert(_items.Count, value);
            return _items.Count - 1;
        }

        public void Insert(int index, object value)
        {
            _items.Insert(index, value);
            Listen(value, true);
            // An item removed and put back is no longer removed, nor new.
            if (DelItems.Contains(value))
                DelItems.Remove(value);
            else
                NewItems.Add(value);
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
        }

        public void Remove(object value)
        {
            var index = _items.IndexOf(value);
            if (index >= 0)
                RemoveAt(index);
        }

        public void RemoveAt(int index)
        {
            var value = _items[index];
            _items.RemoveAt(index);
            Listen(value, false);
            Forget(value);
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }

        public virtual void Clear()
        {
            foreach (var item in _items)
            {
                Listen(item, false);
                Forget(item);
            }
            _items.Clear();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private void Listen(object item, bool listen)
        {
            if (item is INotifyPropertyChanged notifier)
            {
                if (listen)
                    notifier.PropertyChanged += OnItemPropertyChanged;
                else
                    notifier.PropertyChanged -= OnItemPropertyChanged;
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, _items.IndexOf(sender)));
        }

        /// <summary>An item added since the last AcceptChanges leaves no trace when removed.</summary>
        private void Forget(object value)
        {
            if (NewItems.Contains(value))
                NewItems.Remove(value);
            else
                DelItems.Add(value);
        }

        public bool Contains(object value) => _items.Contains(value);

        public int IndexOf(object value) => _items.IndexOf(value);

        public IEnumerator GetEnumerator() => _items.GetEnumerator();

        public void CopyTo(Array array, int index) => _items.CopyTo(array, index);

        bool IList.IsFixedSize => false;

        bool ICollection.IsSynchronized => false;

        object ICollection.SyncRoot => _items.SyncRoot;
    }

    /// <summary>The typed form of <see cref="EditableArrayList"/>.</summary>
    public class EditableList<T> : EditableArrayList, IList<T>
    {
        public EditableList()
        {
        }

        public EditableList(ICollection c)
            : base(c)
        {
        }

        public new T this[int index]
        {
            get => (T)base[index];
            set => base[index] = value;
        }

        public void Add(T item) => base.Add(item);

        public void Insert(int index, T item) => base.Insert(index, item);

        public bool Remove(T item)
        {
            var index = IndexOf(item);
            if (index < 0)
                return false;
            RemoveAt(index);
            return true;
        }

        public bool Contains(T item) => base.Contains(item);

        public int IndexOf(T item) => base.IndexOf(item);

        public void CopyTo(T[] array, int arrayIndex) => base.CopyTo(array, arrayIndex);

        public new IEnumerator<T> GetEnumerator()
        {
            foreach (T item in (EditableArrayList)this)
                yield return item;
        }

        /// <summary>The first item that matches, or default.</summary>
        public T Find(Predicate<T> match)
        {
            foreach (var item in this)
                if (match(item))
                    return item;
            return default(T);
        }
    }
}

namespace BLToolkit.Reflection
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>Access to one public property of a type.</summary>
    public class MemberAccessor
    {
        private readonly PropertyInfo _property;

        public MemberAccessor(PropertyInfo property)
        {
            _property = property;
        }

        public Type Type => _property.PropertyType;

        /// <summary>The attribute of that type on the property, or null.</summary>
        public A GetAttribute<A>() where A : Attribute => _property.GetCustomAttribute<A>(true);

        public Guid GetGuid(object obj) => (Guid)_property.GetValue(obj);
    }

    public static class TypeAccessor
    {
        /// <summary>A <see cref="MemberAccessor"/> for each public property of T.</summary>
        public static IEnumerable<MemberAccessor> GetAccessor<T>() =>
            typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).Select(p => new MemberAccessor(p));
    }

    public static class TypeHelper
    {
        /// <summary>The attributes of attributeType on the class, inherited ones included.</summary>
        public static object[] GetAttributes(Type type, Type attributeType) => type.GetCustomAttributes(attributeType, true);
    }
}

namespace BLToolkit.DataAccess
{
    using System;

    /// <summary>Marks a primary key member.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class PrimaryKeyAttribute : Attribute
    {
    }
}
