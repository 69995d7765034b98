using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Jalnora.Common.Collections
{
    /// <summary>
    /// List that raises ItemRead when items are read, lets BeforeItemAdd listeners veto adds, and
    /// raises ItemAdded, ItemRemoved and DataChanged on changes, including changes inside items
    /// that implement IBaseItemModifiable. Dirty is set on every change.
    /// </summary>
    public class BaseCollection<TData> : IBaseCollection<TData>, ICollection, IBaseItemModifiable
    {
        private readonly List<TData> m_Inner;
        private bool m_Dirty;

        public BaseCollection()
        {
            m_Inner = new List<TData>();
        }

        public BaseCollection(int capacity)
        {
            m_Inner = new List<TData>(capacity);
        }

        /// <summary>
        /// Copies the items without raising events; the collection starts clean.
        /// </summary>
        public BaseCollection(IEnumerable<TData> collection)
        {
            m_Inner = new List<TData>(collection);
            foreach (TData item in m_Inner)
                Hook(item);
        }

        #region Events

        public event EventHandler<CollectionItemCancellableEventArgs<TData>> BeforeItemAdd;
        public event EventHandler<CollectionItemEventArgs<TData>> ItemAdded;
        public event EventHandler<CollectionItemEventArgs<TData>> ItemRemoved;
        public event EventHandler<CollectionItemEventArgs<TData>> ItemRead;
        public event EventHandler DataChanged;

        protected void OnDataChanged(object sender, EventArgs args)
        {
            if (DataChanged != null)
                DataChanged(this, args);
        }

        protected virtual bool OnBeforeItemAdd(TData item)
        {
            if (BeforeItemAdd != null)
            {
                CollectionItemCancellableEventArgs<TData> e = new CollectionItemCancellableEventArgs<TData>(item);
                BeforeItemAdd(this, e);
                return !e.Cancel;
            }
            return true;
        }

        protected virtual void OnItemAdded(TData item)
        {
            Hook(item);
            m_Dirty = true;
            if (ItemAdded != null)
                ItemAdded(this, new CollectionItemEventArgs<TData>(item));
            OnDataChanged(this, EventArgs.Empty);
        }

        protected virtual void OnItemRemoved(TData item)
        {
            if (item is IBaseItemModifiable)
                ((IBaseItemModifiable)item).DataChanged -= Item_DataChanged;
            m_Dirty = true;
            if (ItemRemoved != null)
                ItemRemoved(this, new CollectionItemEventArgs<TData>(item));
            OnDataChanged(this, EventArgs.Empty);
        }

        protected virtual void OnItemRead(TData item)
        {
            if (ItemRead != null)
                ItemRead(this, new CollectionItemEventArgs<TData>(item));
        }

        private void Hook(TData item)
        {
            if (item is IBaseItemModifiable)
                ((IBaseItemModifiable)item).DataChanged += Item_DataChanged;
        }

        private void Item_DataChanged(object sender, EventArgs e)
        {
            m_Dirty = true;
            OnDataChanged(sender, e);
        }

        #endregion

        public bool Dirty
        {
            get { return m_Dirty; }
            set { m_Dirty = value; }
        }

        #region IList<TData>

        public TData this[int index]
        {
            get
            {
                TData item = m_Inner[index];
                OnItemRead(item);
                return item;
            }
            set
            {
                if (!OnBeforeItemAdd(value))
                    return;
                TData old = m_Inner[index];
                m_Inner[index] = value;
                OnItemRemoved(old);
                OnItemAdded(value);
            }
        }

        public int Count
        {
            get { return m_Inner.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public virtual void Add(TData item)
        {
            if (!OnBeforeItemAdd(item))
                return;
            m_Inner.Add(item);
            OnItemAdded(item);
        }

        public virtual void Insert(int index, TData item)
        {
            if (!OnBeforeItemAdd(item))
                return;
            m_Inner.Insert(index, item);
            OnItemAdded(item);
        }

        public virtual bool Remove(TData item)
        {
            if (!m_Inner.Remove(item))
                return false;
            OnItemRemoved(item);
            return true;
        }

        public virtual void RemoveAt(int index)
        {
            TData item = m_Inner[index];
            m_Inner.RemoveAt(index);
            OnItemRemoved(item);
        }

        public virtual void Clear()
        {
            if (m_Inner.Count == 0)
                return;
            TData[] items = m_Inner.ToArray();
            m_Inner.Clear();
            foreach (TData item in items)
                OnItemRemoved(item);
        }

        public bool Contains(TData item)
        {
            return m_Inner.Contains(item);
        }

        public int IndexOf(TData item)
        {
            return m_Inner.IndexOf(item);
        }

        public void CopyTo(TData[] array, int arrayIndex)
        {
            m_Inner.CopyTo(array, arrayIndex);
        }

        public IEnumerator<TData> GetEnumerator()
        {
            foreach (TData item in m_Inner.ToArray())
            {
                OnItemRead(item);
                yield return item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region IBaseCollection<TData>

        public TData Find(Predicate<TData> match)
        {
            int index = m_Inner.FindIndex(match);
            return index < 0 ? default(TData) : this[index];
        }

        public IBaseCollection<TData> FindAll(Predicate<TData> match)
        {
            return new BaseCollection<TData>(m_Inner.FindAll(match));
        }

        public int FindIndex(Predicate<TData> match)
        {
            return m_Inner.FindIndex(match);
        }

        public bool Exists(Predicate<TData> match)
        {
            return m_Inner.Exists(match);
        }

        public void ForEach(Action<TData> action)
        {
            foreach (TData item in this)
                action(item);
        }

        public bool TrueForAll(Predicate<TData> match)
        {
            return m_Inner.TrueForAll(match);
        }

        public int RemoveAll(Predicate<TData> match)
        {
            List<TData> removed = m_Inner.FindAll(match);
            m_Inner.RemoveAll(match);
            foreach (TData item in removed)
                OnItemRemoved(item);
            return removed.Count;
        }

        public int RemoveAll(IEnumerable<TData> items)
        {
            int count = 0;
            foreach (TData item in new List<TData>(items))
                if (Remove(item))
                    count++;
            return count;
        }

        public void Sort()
        {
            m_Inner.Sort();
            m_Dirty = true;
        }

        public void Sort(Comparison<TData> comparison)
        {
            m_Inner.Sort(comparison);
            m_Dirty = true;
        }

        public void Sort(IComparer<TData> comparer)
        {
            m_Inner.Sort(comparer);
            m_Dirty = true;
        }

        /// <summary>
        /// Sorts keeping the order of equal items.
        /// </summary>
        public void StableSort(Comparison<TData> comparer)
        {
            List<TData> sorted = m_Inner.Select((item, index) => new KeyValuePair<int, TData>(index, item))
                .OrderBy(p => p.Value, Comparer<TData>.Create(comparer)).ThenBy(p => p.Key)
                .Select(p => p.Value).ToList();
            m_Inner.Clear();
            m_Inner.AddRange(sorted);
            m_Dirty = true;
        }

        public void StableSort(IComparer<TData> comparer)
        {
            StableSort(comparer.Compare);
        }

        public void AddRange(IEnumerable<TData> collection)
        {
            foreach (TData item in new List<TData>(collection))
                Add(item);
        }

        public void InsertRange(int index, IEnumerable<TData> collection)
        {
            foreach (TData item in new List<TData>(collection))
            {
                if (!OnBeforeItemAdd(item))
                    continue;
                m_Inner.Insert(index++, item);
                OnItemAdded(item);
            }
        }

        public void RemoveRange(int index, int count)
        {
            List<TData> removed = m_Inner.GetRange(index, count);
            m_Inner.RemoveRange(index, count);
            foreach (TData item in removed)
                OnItemRemoved(item);
        }

        /// <summary>
        /// Keeps the first of each run of equal items.
        /// </summary>
        public void RemoveDuplicates()
        {
            HashSet<TData> seen = new HashSet<TData>();
            for (int i = 0; i < m_Inner.Count; )
            {
                if (seen.Add(m_Inner[i]))
                    i++;
                else
                    RemoveAt(i);
            }
        }

        public bool ContainsAny(IEnumerable<TData> items)
        {
            foreach (TData item in items)
                if (m_Inner.Contains(item))
                    return true;
            return false;
        }

        public IBaseCollection<TData> AsReadOnly()
        {
            return new BaseCollectionReadOnly<TData>(this);
        }

        public IEnumerable<TOutput> ConvertEnumerable<TOutput>() where TOutput : class
        {
            foreach (TData item in this)
                yield return item as TOutput;
        }

        public IBaseCollection<TOutput> ConvertAll<TOutput>(Converter<TData, TOutput> converter)
        {
            BaseCollection<TOutput> result = new BaseCollection<TOutput>(Count);
            foreach (TData item in this)
                result.m_Inner.Add(converter(item));
            return result;
        }

        public TData[] ToArray()
        {
            return m_Inner.ToArray();
        }

        #endregion

        #region ICollection

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)m_Inner).CopyTo(array, index);
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection)m_Inner).SyncRoot; }
        }

        #endregion
    }
}
