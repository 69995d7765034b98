/*
 * Models a named value domain with a base type and a set of named enumerated constants, parsed
 * from the rule XML. The base type is fixed at construction, either from a one-letter code or a
 * BasicDataType. That type decides how each enumerated value string is converted when it is added.
 * Lookups by constant name ignore case and return null for unknown names.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace PelnoDor.Programs.Rules
{
	public enum BasicDataType
	{
		Numeric,
		Character,
		Boolean,
		Date,
		DateTime
	}

	public class Domain
	{
		/// <summary>
		/// Keys compare case-insensitively in the invariant culture, so "Red" and "RED" name the
		/// same constant.
		/// </summary>
		private Dictionary<string, object> m_EnumValues = new Dictionary<string, object>(StringComparer.InvariantCultureIgnoreCase);

		public Domain(string name, string type)
		{
			Name = name;
			SetType(type);
		}

		public Domain(string name, BasicDataType type)
		{
			Name = name;
			Type = type;
		}

		#region Properties

		public string Name { get; private set; }
		public BasicDataType Type { get; private set; }
		public IEnumerable EnumeratedValues
		{
			get
			{
				return m_EnumValues.Values;
			}
		}

		#endregion

		#region Public methods

		public void AddEnumeratedValue(string name, string valueStr)
		{
			// The first value added under a name wins; a later entry with the same name, in any
			// case, is ignored rather than replacing it.
			if (!m_EnumValues.ContainsKey(name))
			{
				object val = null;
				switch (Type)
				{
					case BasicDataType.Boolean:
						// Any text other than "true" in any letter case, for example "yes" or "1",
						// becomes false.
						val = (valueStr.Equals("true", StringComparison.InvariantCultureIgnoreCase)) ? true : false;
						break;
					case BasicDataType.Character:
						val = valueStr;
						break;
					case BasicDataType.Date:
						val = 0;
						break;
					case BasicDataType.DateTime:
						val = 0;
						break;
					case BasicDataType.Numeric:
						// Int64.Parse throws FormatException on non-integer text such as "1.5",
						// and OverflowException beyond the long range.
						val = Int64.Parse(valueStr);
						break;
				}
				m_EnumValues[name] = val;
			}
		}

		public object GetEnumeratedValue(string name)
		{
			object val = null;
			m_EnumValues.TryGetValue(name, out val);
			return val;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Only N, D, T and B are recognised; anything else, including null, becomes Character.
		/// </summary>
		private void SetType(string type)
		{
			if (type == "N")
			{
				Type = BasicDataType.Numeric;
			}
			else if (type == "D")
			{
				Type = BasicDataType.Date;
			}
			else if (type == "T")
			{
				Type = BasicDataType.DateTime;
			}
			else if (type == "B")
			{
				Type = BasicDataType.Boolean;
			}
			else
			{
				Type = BasicDataType.Character;
			}
		}

		#endregion
	}
}
