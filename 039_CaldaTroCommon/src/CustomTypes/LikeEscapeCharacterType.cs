/*
 * Wraps one character and lets a designer edit it as a closed choice between no character ('\0')
 * and a backslash. The converter, attached through the TypeConverter attribute, offers those two
 * values as an exclusive list. It shows them as readable labels when converting to and from plain
 * strings, and uses the raw character text when converting to or from KMString and StringStorage.
 * Any character other than backslash is treated as None in both directions.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.CustomTypes
{
	[TypeConverter(typeof(LikeEscapeCharacterConverter))]
	public class LikeEscapeCharacterType
	{
		private char m_Char;

		public LikeEscapeCharacterType(char c)
		{
			m_Char = c;
		}

		public char Char { get { return m_Char; } }
	}

	public class LikeEscapeCharacterConverter : System.ComponentModel.TypeConverter
	{
		public const char NONE = '\0';
		public const char BACKSLASH = '\\';

		private const string NONE_DESC = "None";
		private const string BACKSLASH_DESC = "\\ (backslash)";
		private const string NONE_VALUE = "";
		private const string BACKSLASH_VALUE = "\\";

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			LikeEscapeCharacterType[] vals = new LikeEscapeCharacterType[]
            {
                new LikeEscapeCharacterType(NONE),
				new LikeEscapeCharacterType(BACKSLASH)
            };
			return new StandardValuesCollection(vals);
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Exclusive means the property editor offers only the two entries from GetStandardValues
		/// and accepts no free text.
		/// </summary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string)
				|| sourceType == typeof(KMString) || sourceType == typeof(StringStorage);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string)
				|| destinationType == typeof(KMString) || destinationType == typeof(StringStorage);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture,
			  object value)
		{
			// A plain string must match the display label exactly; any other text, including a
			// lone "\\", yields NONE. Source types other than the three accepted ones fall through
			// to null.
			if (value is string)
				return new LikeEscapeCharacterType(value.ToString() == BACKSLASH_DESC ? BACKSLASH : NONE);
			else if (value is KMString || value is StringStorage)
				return new LikeEscapeCharacterType(value.ToString() == BACKSLASH_VALUE ? BACKSLASH : NONE);
			return null;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
			object value, Type destinationType)
		{
			LikeEscapeCharacterType lChar = value as LikeEscapeCharacterType;
			if (lChar == null)
				return null;
			if (destinationType == typeof(string))
			{
				// NONE and any character other than backslash both produce the None label.
				if (lChar.Char != BACKSLASH)
					return NONE_DESC;
				else
					return BACKSLASH_DESC;
			}
			else if (destinationType == typeof(StringStorage))
			{
				// The stored form is the bare character text, or an empty string for NONE, which
				// ConvertFrom compares against BACKSLASH_VALUE when reading it back.
				return new StringStorage(lChar.Char == BACKSLASH ? BACKSLASH_VALUE : NONE_VALUE);
			}
			else if (destinationType == typeof(KMString))
			{
				return new KMString(lChar.Char == BACKSLASH ? BACKSLASH_VALUE : NONE_VALUE);
			}
			return null;
		}
	}
}
