/*
 * A property-grid converter for DisconnectFromServerAction that offers one fixed choice, a new
 * action instance, and converts between the action and strings in both directions.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// The disconnect-from-server action has a single value; it is shown as its text and any
	/// text reads back as the action.
	/// </summary>
	public class DisconnectFromServerActionConverter : TypeConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			// Supported together with exclusive makes the grid offer a drop-down restricted to the
			// standard values instead of free text.
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(new[] { new DisconnectFromServerAction() });
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// The string's content is ignored: any text, even an empty one, yields a fresh action.
			if (value is string)
				return new DisconnectFromServerAction();
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// A null value becomes an empty string; otherwise the action's ToString supplies the
			// text shown.
			if (destinationType == typeof(string))
				return value != null ? value.ToString() : string.Empty;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
