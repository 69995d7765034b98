/*
 * Converts a SimpleTimeSpan to and from invariant-culture text made of three integers, so the
 * property grid can show it on one line while its parts stay expandable. Parsing accepts colons,
 * commas or a mix of both as separators and trims spaces around each number.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Jalnora.Aldanix.Common.CustomTypes
{
	/// <summary>
	/// Shows a SimpleTimeSpan as "days:hours:minutes" with its three parts expandable, and reads it
	/// back from that text (or from "days,hours,minutes", the form the property definitions give their defaults in).
	/// </summary>
	public class SimpleTimeSpanConverter : ExpandableObjectConverter
	{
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
			string text = value as string;
			if (text == null)
				return base.ConvertFrom(context, culture, value);

			// Either separator splits the text, so "1,2,30" and "1:2:30" both give three parts.
			// "1:2" or "1:2:3:4" gives the wrong count and is rejected.
			string[] parts = text.Split(':', ',');
			if (parts.Length != 3)
				throw new FormatException("A time span is written days:hours:minutes.");
			// int.Parse throws FormatException for a part such as "a" and OverflowException for a
			// number beyond the Int32 range.
			return new SimpleTimeSpan(int.Parse(parts[0].Trim(), CultureInfo.InvariantCulture),
				int.Parse(parts[1].Trim(), CultureInfo.InvariantCulture), int.Parse(parts[2].Trim(), CultureInfo.InvariantCulture));
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			SimpleTimeSpan span = value as SimpleTimeSpan;
			if (destinationType == typeof(string) && span != null)
				return string.Format(CultureInfo.InvariantCulture, "{0}:{1}:{2}", span.Days, span.Hours, span.Minutes);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
