/*
 * Keeps a list of theme type names and converts it to and from one semicolon-joined string, which
 * can also be wrapped as a KMString or StringStorage. The TypeConverter attribute ties the
 * converter to the list type, so property code can read and write the list as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Jalnora.Common.Properties;
using System.Globalization;

namespace CaldaTro.Common.Entities
{
	[Serializable]
	[TypeConverter(typeof(ThemeTypeListConverter))]
	internal class ThemeTypeList : List<string>
	{
		public ThemeTypeList() : base()
		{
		}

		public ThemeTypeList(IEnumerable<string> collection) : base(collection)
		{
		}
	}

	internal class ThemeTypeListConverter : TypeConverter
	{
		/// <summary>
		/// Both ConvertFrom and ConvertTo use this separator, so an entry that holds ";" is read
		/// back as several entries.
		/// </summary>
		private const string SEPARATOR = ";";

		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || sourceType == typeof(KMString) || sourceType == typeof(StringStorage);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || destinationType == typeof(KMString) || destinationType == typeof(StringStorage);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Null, empty or whitespace-only input gives null, not an empty list.
			if (value == null || value.ToString().Trim().Length == 0)
				return null;

			// Only the whole string is trimmed and empty pieces are dropped: " a;;b " becomes
			// ["a","b"], while "a; b" becomes ["a"," b"].
			return new ThemeTypeList(value.ToString().Trim().Split(new string[] { SEPARATOR }, StringSplitOptions.RemoveEmptyEntries));
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			ThemeTypeList themeTypeList = value as ThemeTypeList;
			// Any value that is not a ThemeTypeList, including null, converts to null whatever the
			// destination type.
			if (themeTypeList == null)
				return null;
			StringBuilder sb = new StringBuilder(string.Join(SEPARATOR, themeTypeList.ToArray()));

			// The destination picks the wrapper around the joined text, and any other destination
			// gets the plain string.
			if (destinationType == typeof(StringStorage))
				return new StringStorage(sb.ToString());

			if (destinationType == typeof(KMString))
				return new KMString(sb.ToString());

			return sb.ToString();
		}
	}
}
