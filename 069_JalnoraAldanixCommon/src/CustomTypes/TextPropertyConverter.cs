/*
 * Lets a TextProperty, or any type derived from it, be edited as plain text. Converting text back
 * builds an instance of the edited property's declared type, so a subclass round-trips as itself
 * rather than as the base type.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Jalnora.Aldanix.Common.CustomTypes
{
	/// <summary>
	/// Converts a TextProperty to its text and back, making the property's own type from the text.
	/// </summary>
	public class TextPropertyConverter : TypeConverter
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

			// Without a context, or when the property's declared type is not a TextProperty type,
			// a plain TextProperty is built instead.
			Type type = context != null && context.PropertyDescriptor != null && typeof(TextProperty).IsAssignableFrom(context.PropertyDescriptor.PropertyType)
				? context.PropertyDescriptor.PropertyType
				: typeof(TextProperty);
			// The chosen type needs a public constructor taking one string; otherwise Activator
			// throws MissingMethodException.
			return Activator.CreateInstance(type, text);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
				return value == null ? string.Empty : value.ToString();
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
