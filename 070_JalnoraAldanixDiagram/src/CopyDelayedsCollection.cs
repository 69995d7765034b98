/*
 * A set of objects stored as dictionary keys with null values, so each object appears at most once
 * and enumeration yields the keys; CopyDictionary walks it after copying to finish delayed copies.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Aldanix.Diagram
{
    [Serializable]
    public class CopyDelayedsCollection : ICollection<PropertiesObjectEx>
    {
        readonly Dictionary<PropertiesObjectEx, object>
                    m_Data = new Dictionary<PropertiesObjectEx, object>();

        public void Add(PropertiesObjectEx item)
        {
            // Indexer assignment instead of Dictionary.Add, so adding an object already present
            // does nothing rather than throwing.
            m_Data[item] = null;
        }

        public void Clear()
        {
            m_Data.Clear();
        }

        public bool Contains(PropertiesObjectEx item)
        {
            return m_Data.ContainsKey(item);
        }

        public void CopyTo(PropertiesObjectEx[] array, int arrayIndex)
        {
            m_Data.Keys.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_Data.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(PropertiesObjectEx item)
        {
            return m_Data.Remove(item);
        }

        public IEnumerator<PropertiesObjectEx> GetEnumerator()
        {
            return m_Data.Keys.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_Data.Keys.GetEnumerator();
        }
    }
}
