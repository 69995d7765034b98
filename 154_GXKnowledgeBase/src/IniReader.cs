using System;
using System.Collections.Generic;
using System.IO;

namespace GXKnowledgeBase
{
	/// <summary>
	/// Reads a KB's INI file (MODEL.INI): its section names in file order, a key's value and a section's keys with
	/// their values. Section and key names match without regard to case; a missing file reads as empty.
	/// </summary>
	internal sealed class IniReader
	{
		private readonly List<string> m_Sections = new List<string>();
		private readonly Dictionary<string, List<KeyValuePair<string, string>>> m_Values = new Dictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);

		public IniReader(string fileName)
		{
			if (!File.Exists(fileName))
				return;
			List<KeyValuePair<string, string>> current = null;
			foreach (string rawLine in File.ReadAllLines(fileName, System.Text.Encoding.Default))
			{
				string line = rawLine.Trim();
				if (line.Length == 0 || line.StartsWith(";"))
					continue;
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					string section = line.Substring(1, line.Length - 2).Trim();
					if (!m_Values.TryGetValue(section, out current))
					{
						current = new List<KeyValuePair<string, string>>();
						m_Values[section] = current;
						m_Sections.Add(section);
					}
					continue;
				}
				int equals = line.IndexOf('=');
				if (current == null || equals < 0)
					continue;
				current.Add(new KeyValuePair<string, string>(line.Substring(0, equals).Trim(), line.Substring(equals + 1).Trim()));
			}
		}

		public IEnumerable<string> GetSectionNames()
		{
			return m_Sections;
		}

		/// <summary>
		/// The key's value in the section, or "" when either is missing.
		/// </summary>
		public string ReadString(string section, string key)
		{
			List<KeyValuePair<string, string>> values;
			if (m_Values.TryGetValue(section, out values))
				foreach (KeyValuePair<string, string> pair in values)
					if (string.Equals(pair.Key, key, StringComparison.OrdinalIgnoreCase))
						return pair.Value;
			return "";
		}

		public IEnumerable<KeyValuePair<string, string>> ReadAllSection(string section)
		{
			List<KeyValuePair<string, string>> values;
			if (m_Values.TryGetValue(section, out values))
				return values;
			return new List<KeyValuePair<string, string>>();
		}
	}
}
