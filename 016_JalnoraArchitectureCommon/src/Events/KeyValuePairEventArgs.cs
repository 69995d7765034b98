/*
 * Event arguments that are themselves a dictionary, forwarding almost every operation to the
 * dictionary passed to the constructor. Because that instance is stored rather than copied,
 * entries that handlers add, change or remove are seen by the caller that raised the event.
 */
namespace Jalnora.Architecture.Common.Events {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class KeyValuePairEventArgs<TK, TV> : EventArgs, IDictionary<TK, TV> {
        /// <summary>
        /// The new Dictionary created here is replaced by the constructor's argument, so every
        /// operation goes to the caller's dictionary.
        /// </summary>
        IDictionary<TK, TV> m_store = new Dictionary<TK, TV>();

        public KeyValuePairEventArgs(IDictionary<TK, TV> data) {
            this.m_store = data;
        }

        public void Add(TK key, TV value) {
            this.m_store.Add(key, value);
        }

        public bool ContainsKey(TK key) {
            return this.m_store.ContainsKey(key);
        }

        public ICollection<TK> Keys {
            get {
                return this.m_store.Keys;
            }
        }

        public bool Remove(TK key) {
            return this.m_store.Remove(key);
        }

        public bool TryGetValue(TK key, out TV value) {
            return this.m_store.TryGetValue(key, out value);
        }

        public ICollection<TV> Values {
            get {
                return this.m_store.Values;
            }
        }

        /// <summary>
        /// Reading a missing key returns default(TV), e.g. 0 for an int value or null for a
        /// reference type, instead of throwing KeyNotFoundException as Dictionary does; the setter
        /// adds the key or overwrites its value.
        /// </summary>
        public TV this[TK key] {
            get {
                if (this.m_store.ContainsKey(key)) {
                    return this.m_store[key];
                }
                return default(TV);
            }
            set {
                this.m_store[key] = value;
            }
        }

        public void Add(KeyValuePair<TK, TV> item) {
            this.m_store.Add(item);
        }

        public void Clear() {
            this.m_store.Clear();
        }

        public bool Contains(KeyValuePair<TK, TV> item) {
            return this.m_store.Contains(item);
        }


        public void CopyTo(KeyValuePair<TK, TV>[] array, int arrayIndex) {
            this.m_store.CopyTo(array, arrayIndex);
        }

        public int Count {
            get {
                return this.m_store.Count;
            }
        }

        /// <summary>
        /// Reports the arguments as writable whatever the wrapped dictionary reports.
        /// </summary>
        public bool IsReadOnly {
            get { return false; }
        }


        /// <summary>
        /// Returns false and leaves the store untouched for any pair; removing by key goes through
        /// Remove(TK).
        /// </summary>
        public bool Remove(KeyValuePair<TK, TV> item) {
            return false;
        }

        public IEnumerator<KeyValuePair<TK, TV>> GetEnumerator() {
            return m_store.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return m_store.GetEnumerator();
        }
    }
}
