/*
 * Edits TextColor values by delegating every check and conversion to the Color type converter and
 * then wrapping or unwrapping the Color. The drop-down offers an exclusive, fixed list of sixteen
 * named colors. Text conversion accepts whatever the Color converter accepts, and returns null
 * when that doesn't produce a Color.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;

using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Converters
{
	public class TextColorConverter : TypeConverter
	{
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// A new collection is built on each call, and its order is the order shown to the
			// user.
			return new StandardValuesCollection(new ArrayList()
												{
												new TextColor(Color.Black),
												new TextColor(Color.Maroon),
												new TextColor(Color.Green),
												new TextColor(Color.Olive),
												new TextColor(Color.Navy),
												new TextColor(Color.Purple),
												new TextColor(Color.Teal),
												new TextColor(Color.Gray),
												new TextColor(Color.Silver),
												new TextColor(Color.Red),
												new TextColor(Color.Lime),
												new TextColor(Color.Yellow),
												new TextColor(Color.Blue),
												new TextColor(Color.Fuchsia),
												new TextColor(Color.Aqua),
												new TextColor(Color.White)
												});
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Exclusive, so the grid limits the choice to the sixteen colors above.
			return true;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Source and destination support are exactly those of the Color converter.
			return TypeDescriptor.GetConverter(typeof(Color)).CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return TypeDescriptor.GetConverter(typeof(Color)).CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			object colorValue = TypeDescriptor.GetConverter(typeof(Color)).ConvertFrom(context, culture, value);
			if (colorValue is Color)
				return new TextColor((Color)colorValue);
			return null;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Values other than TextColor, including null, convert to null for any destination
			// type.
			TextColor tc = value as TextColor;
			if (tc == null)
				return null;
			return TypeDescriptor.GetConverter(typeof(Color)).ConvertTo(context, culture, tc.Color, destinationType);
		}
	}
}
