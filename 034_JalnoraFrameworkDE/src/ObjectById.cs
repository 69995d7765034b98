/*
 * Keeps objects of one kind by CommandKey for lookup. Add rejects a key that is already present
 * and Replace rejects an unknown key; both throw GxException naming the content description,
 * package and name. Get returns null for a missing key instead of throwing.
 */
using System.Globalization;
using System.Collections.Generic;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Diagnostics;

namespace Jalnora.FrameworkDE
{
	internal class ObjectById<T>
		where T : class
	{
		readonly IDictionary<CommandKey, T> hash = new Dictionary<CommandKey, T>();
		readonly string m_sContentDesc;
		public ObjectById(string sContentDesc)
		{
			m_sContentDesc = sContentDesc;
		}
		public void Add(CommandKey key, T data)
		{
			if (hash.ContainsKey(key))
			{
				throw new GxException(string.Format(CultureInfo.CurrentCulture, "Duplicated {0}. Package: '{1}', Id: '{2}'", m_sContentDesc, key.Package, key.Name));
			}
            hash.Add(key, data);
		}

		public void Replace(CommandKey key, T data)
		{
			if (!hash.ContainsKey(key))
			{
				throw new GxException(string.Format(CultureInfo.CurrentCulture, "Unexisting {0}. Package: '{1}', Id: '{2}'", m_sContentDesc, key.Package, key.Name));
			}
			hash[key] = data;
		}

		public T Get(CommandKey key)
		{
			T result;
			if (hash.TryGetValue(key, out result))
				return result;
			return null;
		}

		/// <summary>
		/// Returns the dictionary's live value collection, so later changes show through.
		/// </summary>
		public IEnumerable<T> GetAll()
		{
			return hash.Values;
		}

		public IEnumerable<CommandKey> GetKeys()
		{
			return hash.Keys;
		}

		public void Clear()
		{
			hash.Clear();
		}
	}
}
