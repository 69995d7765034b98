/*
 * Keeps named string buffers in one static dictionary, so text can be built up across separate
 * calls by key.
 */
using System.Collections.Generic;
using System.Text;

namespace Jalnora.Specifier.Helper
{
	public class StringBuilderManager
	{
		private static IDictionary<string, StringBuilder> s_Strings = new Dictionary<string, StringBuilder>();

		public static void Create(string key)
		{
			if (s_Strings == null)
			{
				s_Strings = new Dictionary<string, StringBuilder>();
			}
			// Creating an existing key replaces its buffer and discards the earlier text.
			s_Strings[key] = new StringBuilder();
		}

		public static bool Has(string key)
		{
			if (s_Strings == null)
			{
				return false;
			}
			return s_Strings.ContainsKey(key);
		}

		public static void Delete(string key)
		{
			s_Strings?.Remove(key);
		}

		public static string Get(string key)
		{
			if (s_Strings == null)
			{
				return null;
			}
			StringBuilder builder;
			if (s_Strings.TryGetValue(key, out builder))
			{
				return builder.ToString();
			}
			return null;
		}

		public static void Append(string key, string str)
		{
			// Appending to an unknown key does nothing, and Get likewise returns null for it.
			if (Has(key))
			{
				s_Strings[key].Append(str);
			}
		}
	}
}
