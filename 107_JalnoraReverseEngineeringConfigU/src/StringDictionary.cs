using System;
using System.Collections;

namespace Jalnora.ReverseEngineering.Config.Util
{
	/// <summary>
	/// Strings by string key (the messages, the DBMS type maps). Keys compare without case, as the
	/// framework's string dictionary does, and keep the case they were added with; a missing key
	/// reads as null; adding a key twice throws.
	/// </summary>
	public class StringDictionary
	{
		private Hashtable values = new Hashtable(StringComparer.OrdinalIgnoreCase);
		private ArrayList keys = new ArrayList();

		public void Add(string key, string value)
		{
			values.Add(key, value);
			keys.Add(key);
		}

		public string this[string key]
		{
			get { return (string)values[key]; }
		}

		public void Clear()
		{
			values.Clear();
			keys.Clear();
		}

		public bool Contains(string key)
		{
			return values.ContainsKey(key);
		}

		/// <summary>
		/// The keys in the order they were added.
		/// </summary>
		public ICollection Keys
		{
			get { return keys; }
		}
	}
}
