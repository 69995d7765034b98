using System;
using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Common.Collections
{
    /// <summary>
    /// Read-only view over an IBaseCollection. Reads are forwarded to the wrapped collection, which
    /// is held by reference, so changes made to it through other references show through here.
    /// Every mutating member throws NotSupportedException.
    /// </summary>
    public class BaseCollectionReadOnly<TData> : IBaseCollection<TData>, ICollection
    {
        private const string k_CollectionIsReadOnly = "Collection is read-only";

        private readonly IBaseCollection<TData> m_Inner;

        public BaseCollectionReadOnly(IBaseCollection<TData> collection)
        {
            // Rejected here so that no forwarding member later has to deal with a missing inner
            // collection.
            if (collection == null) throw new ArgumentNullException("collection");
            m_Inner = collection;
        }

        /// <summary>
        /// When the argument's static type is IBaseCollection, the more specific constructor above
        /// is chosen. This one only runs for plain sequences, which it puts in a new BaseCollection
        /// first.
        /// </summary>
        public BaseCollectionReadOnly(IEnumerable<TData> collection)
            : this(new BaseCollection<TData>(collection)) { }

        #region IBaseCollection<TData> Members

        /// <summary>
        /// Inapprop method.  Will throw as its not supported.
        /// </summary>
        /// <param name="item"></param>
        void ICollection<TData>.Add(TData item)
        {
            // Mutators are implemented explicitly, so they are hidden on the class itself. They
            // can only be reached through an interface reference, where they throw.
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        /// <summary>
        /// Inapprop method.  Will throw as its not supported.
        /// </summary>
        /// <param name="collection"></param>
        void IBaseCollection<TData>.AddRange(IEnumerable<TData> collection)
        {
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        /// <summary>
        /// Inapprop method.  Will throw as its not supported.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        void IList<TData>.Insert(int index, TData item)
        {
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        /// <summary>
        /// Inapprop method.  Will throw as its not supported.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="collection"></param>
        void IBaseCollection<TData>.InsertRange(int index, IEnumerable<TData> collection)
        {
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        /// <summary>
        /// Inapprop method.  Will throw as its not supported.
        /// </summary>
        /// <param name="item"></param>
        bool ICollection<TData>.Remove(TData item)
        {
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        /// <summary>
        /// Inapprop method.  Will throw as its not supported.
        /// </summary>
        /// <param name="index"></param>
        void IList<TData>.RemoveAt(int index)
        {
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        /// <summary>
        /// Inapprop method.  Will throw as its not supported.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="count"></param>
        void IBaseCollection<TData>.RemoveRange(int index, int count)
        {
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        /// <summary>
        /// Inapprop method.  Will throw as its not supported.
        /// </summary>
        /// <param name="match"></param>
        int IBaseCollection<TData>.RemoveAll(Predicate<TData> match)
        {
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        /// <summary>
        /// Inapprop method.  Will throw as its not supported.
        /// </summary>
        /// <param name="items"></param>
        int IBaseCollection<TData>.RemoveAll(IEnumerable<TData> items)
        {
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        /// <summary>
        /// Inapprop method.  Will throw as its not supported.
        /// </summary>
        void IBaseCollection<TData>.RemoveDuplicates()
        {
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        /// <summary>
        /// Inapprop method.  Will throw as its not supported.
        /// </summary>
        /// <param name="comparison"></param>
        void IBaseCollection<TData>.Sort(Comparison<TData> comparison)
        {
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        /// <summary>
        /// Inapprop method.  Will throw as its not supported.
        /// </summary>
        /// <param name="comparer"></param>
        void IBaseCollection<TData>.Sort(IComparer<TData> comparer)
        {
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        /// <summary>
        /// Throws like the other mutators, since sorting in place would reorder the wrapped
        /// collection.
        /// </summary>
        void IBaseCollection<TData>.StableSort(Comparison<TData> comparison)
        {
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        void IBaseCollection<TData>.StableSort(IComparer<TData> comparer)
        {
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        /// <summary>
        /// Inapprop method.  Will throw as its not supported.
        /// </summary>
        void ICollection<TData>.Clear()
        {
            throw new NotSupportedException(k_CollectionIsReadOnly);
        }

        /// <summary>
        /// Implements IBaseCollection
        /// </summary>
        /// <returns></returns>
        IBaseCollection<TData> IBaseCollection<TData>.AsReadOnly()
        {
            // Already read-only, so it returns itself instead of stacking another wrapper.
            return this;
        }

        #endregion
        #region IBaseCollection<TData> specific Members

        /// <summary>
        /// See BaseCollection.Find
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public TData Find(Predicate<TData> match)
        {
            return m_Inner.Find(match);
        }

        /// <summary>
        /// See BaseCollection.Find
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public IBaseCollection<TData> FindAll(Predicate<TData> match)
        {
            // The result is wrapped too, so a query on a read-only view never hands back something
            // writable.
            return m_Inner.FindAll(match).AsReadOnly();
        }

        /// <summary>
        /// Implements IBaseCollection
        /// </summary>
        /// <param name="action"></param>
        public void ForEach(Action<TData> action)
        {
            m_Inner.ForEach(action);
        }

        /// <summary>
        /// Implements IBaseCollection
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public bool TrueForAll(Predicate<TData> match)
        {
            return m_Inner.TrueForAll(match);
        }

        /// <summary>
        /// Implements IBaseCollection
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public bool ContainsAny(IEnumerable<TData> items)
        {
            return m_Inner.ContainsAny(items);
        }

        /// <summary>
        /// Implements IBaseCollection
        /// </summary>
        /// <typeparam name="TOtherType"></typeparam>
        /// <returns></returns>
        public IEnumerable<TOtherType> ConvertEnumerable<TOtherType>() where TOtherType : class
        {
            // Passes this view rather than the inner collection, so the conversion enumerates
            // through the wrapper.
            return Enumerable.Convert<TData, TOtherType>(this);
        }

        /// <summary>
        /// Implements IBaseCollection
        /// </summary>
        /// <typeparam name="TOutput"></typeparam>
        /// <param name="converter"></param>
        /// <returns></returns>
        public IBaseCollection<TOutput> ConvertAll<TOutput>(Converter<TData, TOutput> converter) 
        {
            // Wrapped for the same reason as FindAll.
            return m_Inner.ConvertAll(converter).AsReadOnly();
        }

        public TData[] ToArray()
        {
            return m_Inner.ToArray();
        }
        #endregion
        #region IList<TData> Members

        /// <summary>
        /// Implements IList
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(TData item)
        {
            return m_Inner.IndexOf(item);
        }

        /// <summary>
        /// Implements IList
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public TData this[int index]
        {
            get
            {
                return m_Inner[index];
            }
            // IList requires a setter, and this one exists only to throw.
            set
            {
                throw new NotSupportedException(k_CollectionIsReadOnly);
            }
        }

        #endregion
        #region ICollection<TData> Members

        /// <summary>
        /// Implements ICollection
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(TData item)
        {
            return m_Inner.Contains(item);
        }

        /// <summary>
        /// Implements ICollection
        /// </summary>
        /// <param name="array"></param>
        /// <param name="arrayIndex"></param>
        public void CopyTo(TData[] array, int arrayIndex)
        {
            m_Inner.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Implements ICollection
        /// </summary>
        public int Count
        {
            get
            {
                return m_Inner.Count;
            }
        }
        /// <summary>
        /// Implements ICollection
        /// </summary>
        public bool IsReadOnly
        {
            // Always true, whatever the wrapped collection reports.
            get { return true; }
        }
        #endregion
        #region IEnumerable Members

        /// <summary>
        /// Implements IEnumerableable
        /// </summary>
        /// <returns></returns>
        public IEnumerator<TData> GetEnumerator()
        {
            // The inner enumerator is handed out directly, so anything the inner collection does
            // during enumeration still happens.
            return m_Inner.GetEnumerator();
        }
        #endregion
        #region ICollection Members

        /// <summary>
        /// Implements ICollection
        /// </summary>
        /// <param name="array"></param>
        /// <param name="index"></param>
        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)m_Inner).CopyTo(array, index);
        }

        /// <summary>
        /// Implements ICollection
        /// </summary>
        bool ICollection.IsSynchronized
        {
            // Forwarded so that a lock taken on this view's SyncRoot is the same lock as one taken
            // on the wrapped collection.
            get { return ((ICollection)m_Inner).IsSynchronized; }
        }

        /// <summary>
        /// Implements ICollection
        /// </summary>
        object ICollection.SyncRoot
        {
            get { return ((ICollection)m_Inner).SyncRoot; }
        }

        #endregion
        #region IEnumerable Members

        /// <summary>
        /// Implements IEnumerableable
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)m_Inner).GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Reflects the wrapped collection's flag; this view offers no way to clear it.
        /// </summary>
        public bool Dirty
        {
            get { return m_Inner.Dirty;}
        }
    }
}
