using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using CaldaTro.Common.Converters;

namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// The values of an enumerated domain, in order. Written as text and XML by EnumValuesConverter.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(EnumValuesConverter))]
	public class EnumValues
	{
		static readonly Regex s_Name = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");
		readonly List<EnumValue> m_Values = new List<EnumValue>();

		public List<EnumValue> Values
		{
			get { return m_Values; }
		}

		/// <summary>
		/// A copy whose values can be changed without touching these.
		/// </summary>
		public EnumValues Clone()
		{
			EnumValues copy = new EnumValues();
			foreach (EnumValue value in m_Values)
				copy.m_Values.Add(value.Clone());
			return copy;
		}

		/// <summary>
		/// A value's name is an identifier: a letter or underscore, then letters, digits or
		/// underscores.
		/// </summary>
		public static bool IsValidName(string name)
		{
			return name != null && s_Name.IsMatch(name);
		}
	}
}
