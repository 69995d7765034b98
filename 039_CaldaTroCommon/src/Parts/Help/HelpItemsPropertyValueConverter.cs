/*
 * Converts the help property value for property grids and viewers. As a string it is always empty,
 * so the grid shows no inline text. Converting to IViewed passes through an existing value, or
 * builds one from the Variable being edited when the value is null.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Parts.Help
{
	public class HelpItemsPropertyValueConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return (sourceType == typeof(string) || base.CanConvertFrom(context, sourceType));
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return (destinationType == typeof(string) || destinationType == typeof(IViewed) ||
				base.CanConvertTo(context, destinationType));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// The input is ignored, and the result has a null model and an empty collection.
			return new HelpItemsPropertyValue(null, new HelpItemsCollection());
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				return string.Empty;
			}
			if (destinationType == typeof(IViewed))
			{
				if (value is HelpItemsPropertyValue)
					return value;
				// When the value is null, the help is taken from the context's Variable, so the
				// viewer edits that variable's own HelpItems collection.
				if (value == null && context != null && context.Instance is Variable)
				{
					Variable v = (Variable)context.Instance;
					return new HelpItemsPropertyValue(v.Model, v.HelpItems);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

	}
}
