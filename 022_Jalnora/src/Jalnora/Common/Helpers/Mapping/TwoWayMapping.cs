/*
 * Keeps two dictionaries, one from each key to the other, so a pair can be looked up, tested or
 * removed from either side. Add, Replace and the Remove methods change both dictionaries together.
 * Count and enumeration read only the key1 side.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Mapping
{
	[Serializable]
	public class TwoWayMapping<TKey1, TKey2> : IEnumerable<KeyValuePair<TKey1, TKey2>>
	{
		private Dictionary<TKey1, TKey2> m_fromKey1;
		private Dictionary<TKey2, TKey1> m_fromKey2;

		public TwoWayMapping()
		{
			m_fromKey1 = new Dictionary<TKey1, TKey2>();
			m_fromKey2 = new Dictionary<TKey2, TKey1>();
		}

		/// <summary>
		/// Writes by indexer, so an existing key is re-pointed instead of causing an exception, and
		/// older pairs are not removed first.
		/// </summary>
		public void Add(TKey1 key1, TKey2 key2)
		{
			m_fromKey1[key1] = key2;
			m_fromKey2[key2] = key1;
		}

		/// <summary>
		/// Removes any pair that holds key1 or key2 before storing. Replacing (a→1) with (a→2)
		/// therefore also drops the 1→a entry, so each key appears in only one pair.
		/// </summary>
		public void Replace(TKey1 key1, TKey2 key2)
		{
			RemoveKey1(key1);
			RemoveKey2(key2);
			m_fromKey1[key1] = key2;
			m_fromKey2[key2] = key1;
		}

		public bool ContainsKey1(TKey1 key1)
		{
			return m_fromKey1.ContainsKey(key1);
		}

		public bool ContainsKey2(TKey2 key2)
		{
			return m_fromKey2.ContainsKey(key2);
		}

		public bool GetKey2FromKey1(TKey1 key1, out TKey2 key2)
		{
			return m_fromKey1.TryGetValue(key1, out key2);
		}

		public bool GetKey1FromKey2(TKey2 key2, out TKey1 key1)
		{
			return m_fromKey2.TryGetValue(key2, out key1);
		}

		/// <summary>
		/// Looks up the partner key first so that its entry in the other dictionary is removed too.
		/// When key1 is absent, nothing changes and the method returns false.
		/// </summary>
		public bool RemoveKey1(TKey1 key1)
		{
			TKey2 key2;
			if (GetKey2FromKey1(key1, out key2))
			{
				m_fromKey1.Remove(key1);
				m_fromKey2.Remove(key2);
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool RemoveKey2(TKey2 key2)
		{
			TKey1 key1;
			if (GetKey1FromKey2(key2, out key1))
			{
				m_fromKey1.Remove(key1);
				m_fromKey2.Remove(key2);
				return true;
			}
			else
			{
				return false;
			}
		}

		public int Count
		{
			get { return m_fromKey1.Count; }
		}

		public void Reset()
		{
			m_fromKey1.Clear();
			m_fromKey2.Clear();
		}

		IEnumerator<KeyValuePair<TKey1, TKey2>> IEnumerable<KeyValuePair<TKey1, TKey2>>.GetEnumerator()
		{
			return m_fromKey1.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_fromKey1.GetEnumerator();
		}
	}
}
