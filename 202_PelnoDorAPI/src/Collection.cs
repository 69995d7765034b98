/*
 * Keeps items in a private list and exposes them by count, index, list and enumeration, while only
 * code in the same assembly can add items.
 */
using System.Collections.Generic;
using Jalnora.Common.Helpers;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using System.Collections;
using Jalnora.Udm.Framework;


namespace PelnoDor.API
{
    public abstract class Collection<T> : IEnumerable<T>
    {
        private List<T> _list;
        public Collection()
        {
            _list = new List <T>();
        }
        internal void Add(T t)
        {
            _list.Add(t);
        }
        public int Count
        {
            get { return _list.Count; }
        }
        public List<T> ToList()
        {
            // Returns the backing list itself, not a copy, so changes made through it show in this
            // collection.
            return _list;
        }
        public T Item(int index)
        {
            // Indexes straight into the list, so an index outside 0 to Count - 1 throws.
            return _list[index];
        }
        public IEnumerator<T> GetEnumerator()
        {
            foreach (T t in _list)
            {
                yield return t;
            }

        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (object i in this)
            {
                yield return i;
            }

        }
    }
}
