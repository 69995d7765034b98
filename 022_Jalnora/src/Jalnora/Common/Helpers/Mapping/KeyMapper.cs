/*
 * Gives each key a unique short ID, starting at 1, and stores the pair both ways in a
 * TwoWayMapping so lookups work from either side. GetIdFromKey with addIfNeeded creates IDs on
 * demand, and subclasses can add their own pairs through AddMap. Both paths go through OnAdd,
 * which keeps NextId above every stored ID and then calls the OnAddMap hook.
 */
using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Mapping
{
	public abstract class KeyMapper<TKey> : IEnumerable<KeyValuePair<TKey, short>>
	{
		private TwoWayMapping<TKey, short> m_mapping;
		private short m_nextId;

		public KeyMapper()
		{
			m_mapping = new TwoWayMapping<TKey, short>();
			m_nextId = 1;
		}

		public bool ContainsKey(TKey key)
		{
			return m_mapping.ContainsKey1(key);
		}

		public bool ContainsId(short id)
		{
			return m_mapping.ContainsKey2(id);
		}

		public bool GetIdFromKey(TKey key, out short id)
		{
			return m_mapping.GetKey2FromKey1(key, out id);
		}

		/// <summary>
		/// Returns false only when the key is missing and addIfNeeded is false; otherwise a new ID
		/// is created and returned.
		/// </summary>
		public bool GetIdFromKey(TKey key, out short id, bool addIfNeeded)
		{
			bool found = m_mapping.GetKey2FromKey1(key, out id);
			if (found)
				return true;

			if (!addIfNeeded)
				return false;

			id = AddNew(key);
			return true;
		}

		public bool GetKeyFromId(short id, out TKey key)
		{
			return m_mapping.GetKey1FromKey2(id, out key);
		}

		protected short NextId
		{
			get { return m_nextId; }
			set { m_nextId = value; }
		}

		protected void AddMap(TKey key, short id)
		{
			m_mapping.Add(key, id);
			OnAdd(key, id);
		}

		private void OnAdd(TKey key, short id)
		{
			// Keeps NextId past the largest ID seen: adding ID 7 while NextId is 3 moves it to 8,
			// but adding ID 2 leaves it at 3.
			if (id >= NextId)
				NextId = (short)(id + 1);

			OnAddMap(key, id);
		}

		protected abstract void OnAddMap(TKey key, short id);
		protected abstract void OnNewId(ref short id);

		private short AddNew(TKey key)
		{
			short id = NextId;
			// The subclass may change the proposed ID here, and the changed value is the one
			// stored and returned.
			OnNewId(ref id);
			m_mapping.Add(key, id);
			OnAdd(key, id);
			return id;
		}

		IEnumerator<KeyValuePair<TKey, short>> IEnumerable<KeyValuePair<TKey, short>>.GetEnumerator()
		{
			IEnumerable<KeyValuePair<TKey, short>> mapping = m_mapping;
			return mapping.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			IEnumerable mapping = m_mapping;
			return mapping.GetEnumerator();
		}
	}
}
