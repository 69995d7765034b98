using System;
using System.ComponentModel;
using System.Globalization;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// Turns a data selector condition's source into its text and back.
	/// </summary>
	public class DataSelectorConditionSourceTypeConverter : TypeConverter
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
			if (text != null)
				return new DataSelectorConditionSource(text);
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				DataSelectorConditionSource source = value as DataSelectorConditionSource;
				if (source != null)
					return source.Source ?? string.Empty;
				if (value == null)
					return string.Empty;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
