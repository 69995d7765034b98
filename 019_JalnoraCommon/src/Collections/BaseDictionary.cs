/*
 * Wraps a generic Dictionary and raises events around it. BeforeItemAdd lets handlers veto a value
 * before it is stored. ItemRead fires when values are read through the indexer, TryGetValue,
 * enumeration or the Values view. DataChanged fires after adds and removals, and also when a
 * stored value that implements IBaseItemModifiable reports its own change. Mutations through the
 * class set the Dirty flag, and only a caller clears it, through the setter. The non-generic
 * IDictionary members check key and value types, then route to the generic members, so they raise
 * the same events.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Jalnora.Common.Resources;


namespace Jalnora.Common.Collections
{
    public class BaseDictionary<TKey, TValue>
         : IDictionary<TKey, TValue>, ISimpleDictionary<TKey, TValue>, IDictionary
    {
        /// <summary>
        /// Non-generic enumerator over the inner dictionary that raises the owner's ItemRead
        /// whenever a value is fetched.
        /// </summary>
        internal class BaseDictionaryEnumerator : IDictionaryEnumerator
        {
            private readonly BaseDictionary<TKey, TValue> m_Dictionary;
            private readonly IDictionaryEnumerator m_BaseEnumerator;

            public BaseDictionaryEnumerator(BaseDictionary<TKey, TValue> dictionary,
                IDictionaryEnumerator baseEnumerator)
            {
                m_Dictionary = dictionary;
                m_BaseEnumerator = baseEnumerator;
            }

            #region IDictionaryEnumerator Members

            public DictionaryEntry Entry
            {
                // Reads Value rather than the base entry, so every access to Entry or Current
                // raises ItemRead once more.
                get { return new DictionaryEntry(Key, Value); }
            }

            public object Key
            {
                get { return m_BaseEnumerator.Key; }
            }

            public object Value
            {
                get
                {
                    // Raised on each access to Value, not once per element: reading Value twice
                    // during one step raises two events.
                    m_Dictionary.OnItemRead((TValue)m_BaseEnumerator.Value);
                    return m_BaseEnumerator.Value;
                }
            }

            #endregion
            #region IEnumerator Members

            public object Current
            {
                get { return Entry; }
            }

            public bool MoveNext()
            {
                return m_BaseEnumerator.MoveNext();
            }

            public void Reset()
            {
                m_BaseEnumerator.Reset();
            }

            #endregion
        }

        private readonly Dictionary<TKey, TValue> m_Inner;
        private bool m_Dirty;

        public BaseDictionary()
        {
            m_Inner = new Dictionary<TKey, TValue>();
            m_Dirty = false;
        }

        /// <summary>
        /// Copying the source into a new Dictionary means later changes to the source are not seen.
        /// Existing modifiable values are subscribed here, but no add events fire and Dirty starts
        /// false.
        /// </summary>
        public BaseDictionary(IDictionary<TKey, TValue> collection)
        {
            m_Inner = new Dictionary<TKey, TValue>(collection);
            m_Dirty = false;

            foreach (TValue item in m_Inner.Values)
                if (item is IBaseItemModifiable)
                    ((IBaseItemModifiable)item).DataChanged += new EventHandler(BaseDictionary_DataChanged);
        }

        #region IBaseDictionary<TKey,TValue> Members

        public TValue[] ToArray()
        {
            List<TValue> list = new List<TValue>();
            list.AddRange(Values);
            return list.ToArray();
        }

        #endregion


        #region Public events

        public event EventHandler<CollectionItemCancellableEventArgs<TValue>> BeforeItemAdd;
        public event EventHandler<CollectionItemEventArgs<TValue>> ItemRead;
        public event EventHandler DataChanged;
        #endregion


        #region Protected methods

        /// <summary>
        /// The sender argument is ignored; handlers always receive this dictionary as sender.
        /// </summary>
        protected void OnDataChanged(object sender, EventArgs args)
        {
            if (DataChanged != null)
                DataChanged(this, args);
        }

        protected virtual void OnItemRead(TValue item)
        {
            if (ItemRead != null)
                ItemRead(this, new CollectionItemEventArgs<TValue>(item));
        }

        protected virtual void OnItemAdded(TValue item)
        {
            if (item is IBaseItemModifiable)
                ((IBaseItemModifiable)item).DataChanged += new EventHandler(BaseDictionary_DataChanged);

            // Dirty is set only by mutations made through this class; a change forwarded from a
            // contained item raises DataChanged but leaves Dirty alone.
            Dirty = true;

            OnDataChanged(this, new EventArgs());
        }

        protected virtual void OnItemRemoved(TValue item)
        {
            if (item is IBaseItemModifiable)
                ((IBaseItemModifiable)item).DataChanged -= new EventHandler(BaseDictionary_DataChanged);

            Dirty = true;

            OnDataChanged(this, new EventArgs());
        }

        protected virtual void OnItemsRemoved()
        {
            Dirty = true;

            OnDataChanged(this, new EventArgs());
        }

        protected virtual bool OnBeforeItemAdd(TValue item)
        {
            return OnBefore(item, BeforeItemAdd);
        }

        /// <summary>
        /// With no handlers the add proceeds. All handlers share one args object, so the Cancel
        /// value left by the last handler decides: if the first sets Cancel true and the second
        /// sets it false, the add goes ahead.
        /// </summary>
        private bool OnBefore(TValue item, EventHandler<CollectionItemCancellableEventArgs<TValue>> beforeEvent)
        {
            if (beforeEvent != null)
            {
                CollectionItemCancellableEventArgs<TValue> e
                      = new CollectionItemCancellableEventArgs<TValue>(item);

                beforeEvent(this, e);

                return !e.Cancel;
            }

            return true;
        }
        #endregion


        #region ISimpleDictionary<TKey,TValue> Members

        public bool ContainsValue(TValue value)
        {
            return m_Inner.ContainsValue(value);
        }

        /// <summary>
        /// Removes only the first pair whose value equals the argument under the default comparer.
        /// Scanning goes through this class's enumerator, so ItemRead fires for each value visited.
        /// Returning right after the removal keeps the loop from advancing over the changed
        /// dictionary.
        /// </summary>
        public bool RemoveValue(TValue value)
        {
            foreach (KeyValuePair<TKey, TValue> pair in this)
            {
                if (EqualityComparer<TValue>.Default.Equals(pair.Value, value))
                {
                    ((ICollection<KeyValuePair<TKey, TValue>>)this).Remove(pair);
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region IDictionary Members

        public void Add(TKey key, TValue value)
        {
            // If a handler cancels, nothing is stored and no event follows. A duplicate or null
            // key makes the inner Add throw after BeforeItemAdd has already run, and OnItemAdded
            // is then skipped.
            if (OnBeforeItemAdd(value))
            {
                m_Inner.Add(key, value);

                OnItemAdded(value);
            }
        }

        /// <summary>
        /// Forwards an item's own change as a DataChanged from this dictionary.
        /// </summary>
        void BaseDictionary_DataChanged(object sender, EventArgs e)
        {
            OnDataChanged(this, e);
        }

        public bool ContainsKey(TKey key)
        {
            return m_Inner.ContainsKey(key);
        }

        public ICollection<TKey> Keys
        {
            get { return m_Inner.Keys; }
        }

        public bool Remove(TKey key)
        {
            // When the key is absent, no event is raised and Dirty is left unchanged. A removed
            // modifiable value is unsubscribed, so its later changes are not forwarded.
            TValue item;
            if (m_Inner.TryGetValue(key, out item) && m_Inner.Remove(key))
            {
                if (item is IBaseItemModifiable)
                    ((IBaseItemModifiable)item).DataChanged -= new EventHandler(BaseDictionary_DataChanged);

                // Unsubscribing happens above, so OnItemsRemoved is used here instead of
                // OnItemRemoved, which would unsubscribe a second time.
                OnItemsRemoved();
                return true;
            }

            return false;
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            // Unlike the indexer getter, this raises ItemRead even when the stored value is null.
            if (m_Inner.TryGetValue(key, out value))
            {
                OnItemRead(value);
                return true;
            }

            return false;
        }

        public ICollection<TValue> Values
        {
            get
            {
                // A fresh snapshot is built on each call; its ItemRead is relayed so reads through
                // the view raise this dictionary's ItemRead.
                BaseCollection<TValue> col = new BaseCollection<TValue>(m_Inner.Values);
                col.ItemRead += new EventHandler<CollectionItemEventArgs<TValue>>(Values_ItemRead);
                return col.AsReadOnly();
            }
        }

        public IBaseCollection<TValue> GetValuesSorted(Comparison<KeyValuePair<TKey, TValue>> comparer)
        {
            // Copying from this, and not from m_Inner, enumerates through this class, so ItemRead
            // fires for every value. The pairs are then sorted and projected to values. For
            // example, {3:"c", 1:"a"} ordered by key gives ["a", "c"].
            BaseCollection<KeyValuePair<TKey, TValue>> col = new BaseCollection<KeyValuePair<TKey, TValue>>(this);
            col.Sort(comparer);
            return col.ConvertAll<TValue>(delegate(KeyValuePair<TKey, TValue> pair) { return pair.Value; });
        }

        public IBaseCollection<TValue> GetValuesSortedByKey()
        {
            Comparer<TKey> comp = Comparer<TKey>.Default;
            if (comp == null)
                throw new ArgumentException(Messages.FormatTypeNoDefaultComparer(typeof(TKey).Name));

            return GetValuesSorted(delegate(KeyValuePair<TKey, TValue> pair1, KeyValuePair<TKey, TValue> pair2)
                                    {
                                        return comp.Compare(pair1.Key, pair2.Key);
                                    });
        }

        public virtual TValue this[TKey key]
        {
            get
            {
                // A missing key throws KeyNotFoundException from the inner dictionary. ItemRead is
                // skipped for null values.
                TValue value = m_Inner[key];
                if (value != null)
                    OnItemRead(value);

                return value;
            }
            set
            {
                if (OnBeforeItemAdd(value))
                {
                    // When a key is overwritten, the old value is unsubscribed before the new one
                    // is subscribed by OnItemAdded. If the same object is assigned again, it ends
                    // up subscribed once.
                    if (m_Inner.ContainsKey(key))
                    {
                        TValue item = m_Inner[key];
                        if (item is IBaseItemModifiable)
                            ((IBaseItemModifiable)item).DataChanged -= new EventHandler(BaseDictionary_DataChanged);
                    }

                    m_Inner[key] = value;
                    OnItemAdded(value);
                }
            }
        }

        #endregion

        #region ICollection Members

        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
        {
            ((IDictionary<TKey, TValue>)m_Inner).Add(item);
        }

        public void Clear()
        {
            // Raises DataChanged and sets Dirty even when the dictionary was already empty.
            m_Inner.Clear();

            OnItemsRemoved();
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
        {
            return ((IDictionary<TKey, TValue>)m_Inner).Contains(item);
        }

        void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            ((IDictionary<TKey, TValue>)m_Inner).CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_Inner.Count; }
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly
        {
            get { return ((IDictionary<TKey, TValue>)m_Inner).IsReadOnly; }
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        {
            // Removes only when both key and value match. OnItemRemoved unsubscribes the value and
            // raises DataChanged.
            if (((IDictionary<TKey, TValue>)m_Inner).Remove(item))
            {
                OnItemRemoved(item.Value);
                return true;
            }

            return false;
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// The first value, or the default of TValue when there is none.
        /// </summary>
        public TValue FirstOf()
        {
            // Order follows the inner Dictionary's enumeration. Going through this class's
            // enumerator raises ItemRead for the returned value.
            foreach (KeyValuePair<TKey, TValue> pair in this)
                return pair.Value;
            return default(TValue);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // Lazy iterator: each ItemRead fires just before its pair is handed to the caller, so
            // stopping early skips the later events.
            foreach (KeyValuePair<TKey, TValue> pair in m_Inner)
            {
                OnItemRead(pair.Value);
                yield return pair;
            }
        }
        #endregion

        #region IDictionary Members

        void IDictionary.Add(object key, object value)
        {
            // Checking first turns a wrong-typed key or value into an ArgumentException instead of
            // an InvalidCastException from the casts below.
            VerifyKey(key);
            VerifyValueType(value);

            Add((TKey)key, (TValue)value);
        }

        bool IDictionary.Contains(object key)
        {
            // A null key throws from IsCompatibleKey; a key of another type simply yields false.
            return IsCompatibleKey(key) && ContainsKey((TKey)key);
        }

        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return new BaseDictionaryEnumerator(this, ((IDictionary)m_Inner).GetEnumerator());
        }

        bool IDictionary.IsFixedSize
        {
            get { return ((IDictionary)m_Inner).IsFixedSize; }
        }

        bool IDictionary.IsReadOnly
        {
            get { return ((IDictionary)m_Inner).IsReadOnly; }
        }

        ICollection IDictionary.Keys
        {
            get { return m_Inner.Keys; }
        }

        void IDictionary.Remove(object key)
        {
            // A key of the wrong type is ignored silently; a null key throws.
            if (IsCompatibleKey(key))
                Remove((TKey)key);
        }

        ICollection IDictionary.Values
        {
            get { return (ICollection)Values; }
        }

        object IDictionary.this[object key]
        {
            get
            {
                if (IsCompatibleKey(key))
                {
                    return this[(TKey)key];
                }

                // A key of the wrong type reads as null, where a missing key of the right type
                // throws from the generic indexer.
                return null;
            }
            set
            {
                VerifyKey(key);
                VerifyValueType(value);

                this[(TKey)key] = (TValue)value;
            }
        }

        #endregion

        #region ICollection Members

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)m_Inner).CopyTo(array, index);
        }

        bool ICollection.IsSynchronized
        {
            get { return ((ICollection)m_Inner).IsSynchronized; }
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection)m_Inner).SyncRoot; }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (KeyValuePair<TKey, TValue> pair in (IDictionary<TKey, TValue>)m_Inner)
            {
                OnItemRead(pair.Value);
                yield return pair;
            }
        }
        #endregion

        private void Values_ItemRead(object sender, CollectionItemEventArgs<TValue> args)
        {
            OnItemRead(args.Data);
        }

        private static void VerifyKey(object key)
        {
            if (key == null)
                throw new ArgumentNullException("key");
            else if (!(key is TKey))
                throw new ArgumentException(Messages.DictionaryKeyWrongType, "key");
        }

        private static void VerifyValueType(object value)
        {
            // Accepts an instance of TValue, or null when TValue is a reference type. With TValue
            // as string, null passes; with TValue as int, null throws. Nullable value types count
            // as value types here, so null is rejected for them too.
            if (!(value is TValue) && !(value == null && !typeof(TValue).IsValueType))
                throw new ArgumentException(Messages.DictionaryValueWrongType, "value");
        }

        private static bool IsCompatibleKey(object key)
        {
            // Null always throws, so only type mismatch produces false.
            if (key == null)
                throw new ArgumentNullException("key");

            return key is TKey;
        }

        #region IDictionary Members

        /// <summary>
        /// Set by adds, removals and Clear; callers reset it to false after they have handled the
        /// changes.
        /// </summary>
        public bool Dirty
        {
            get { return m_Dirty; }
            set { m_Dirty = value; }
        }
        #endregion
    }
}
