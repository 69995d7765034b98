using System;
using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// What one export or import run shares among the serializers: named values (such as the
    /// serialization mode) and the object being written.
    /// </summary>
    public class SerializationContext : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

        /// <summary>
        /// A new context with no values, for a run that sets none.
        /// </summary>
        public static SerializationContext Default
        {
            get { return new SerializationContext(); }
        }

        /// <summary>
        /// The value under the key; null when there is none.
        /// </summary>
        public object this[string key]
        {
            get
            {
                object value;
                return m_Values.TryGetValue(key, out value) ? value : null;
            }
            set { m_Values[key] = value; }
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return m_Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public string ObjectName { get; set; }
        public Guid ObjectType { get; set; }

        public void Add(string key, object value)
        {
            m_Values[key] = value;
        }

        public bool Remove(string key)
        {
            return m_Values.Remove(key);
        }

        public bool TryGetValue(string key, out object value)
        {
            return m_Values.TryGetValue(key, out value);
        }

        /// <summary>
        /// False when the key is missing or its value is not a T.
        /// </summary>
        public bool TryGetValue<T>(string key, out T value)
        {
            object stored;
            if (m_Values.TryGetValue(key, out stored) && stored is T)
            {
                value = (T)stored;
                return true;
            }
            value = default(T);
            return false;
        }
    }
}
