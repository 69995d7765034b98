/*
 * Converts ElementStyle values to and from short text: "pd" for platform default, otherwise an
 * invariant-culture number followed by "%" or "dip". Parsing is lenient and falls back to 0
 * instead of throwing on bad numbers. Other source or target types go to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using CaldaTro.Common.CustomTypes;
namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class ElementStyleConverter : TypeConverter
	{
		private static DecimalConverter m_decimalConverter = new DecimalConverter();

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
			{
				return ElementStyleConverter.ElementStyleFromString((string)value);
			}
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				if (value is ElementStyle)
				{
					return ElementStyleConverter.ElementStyleToString((ElementStyle)value);
				}
				// Any non-ElementStyle value, including null, becomes an empty string.
				return string.Empty;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public static string ElementStyleToString(ElementStyle element)
		{
			if (element == null)
			{
				// A null style is written as a question mark.
				return "?";
			}
			if (element.Unit == ElementStyleUnit.PlatformDefault)
			{
				return "pd";
			}
			// Every unit other than Percent and PlatformDefault is written as dip. For example,
			// Percent 33.5 gives "33.5%" and Dip 12 gives "12dip".
			return string.Format("{0}{1}", ElementStyleConverter.m_decimalConverter.ConvertToInvariantString(element.Value), (element.Unit == ElementStyleUnit.Percent) ? "%" : "dip");
		}

		public static ElementStyle ElementStyleFromString(string value)
		{
			ElementStyle elementStyle = new ElementStyle();
			if (string.Equals(value.Trim().ToLower(), "pd"))
			{
				elementStyle.Unit = ElementStyleUnit.PlatformDefault;
				elementStyle.Value = 0m;
				return elementStyle;
			}
			// Any text without a trailing % is read as Dip, so "12px" becomes 12 dip.
			if (value.Trim().EndsWith("%"))
			{
				elementStyle.Unit = ElementStyleUnit.Percent;
			}
			else
			{
				elementStyle.Unit = ElementStyleUnit.Dip;
			}
			try
			{
				// Stray characters are dropped, so "1.5.2%" reads as 1.52. Text reduced to just
				// "-" fails conversion, and the catch yields 0.
				string text = ElementStyleConverter.RemoveNonNumbers(value);
				if (string.IsNullOrEmpty(text))
				{
					elementStyle.Value = 0m;
				}
				else
				{
					elementStyle.Value = (decimal)ElementStyleConverter.m_decimalConverter.ConvertFromInvariantString(text);
				}
			}
			catch
			{
				elementStyle.Value = 0m;
			}
			return elementStyle;
		}

		public static string RemoveNonNumbers(string str)
		{
			bool dotSeen = false;
			StringBuilder stringBuilder = new StringBuilder();
			str = str.Trim();
			// A minus sign is kept only in the first position, and only the first dot is kept;
			// later ones are dropped.
			if (str.Length > 0 && str[0] == '-')
			{
				stringBuilder.Append('-');
			}
			char[] array = str.ToCharArray();
			for (int i = 0; i < array.Length; i++)
			{
				char value = array[i];
				if (char.IsDigit(value) || (value == '.' && !dotSeen))
				{
					stringBuilder.Append(value);
				}
				if (value == '.')
				{
					dotSeen = true;
				}
			}
			return stringBuilder.ToString();
		}
	}
}
