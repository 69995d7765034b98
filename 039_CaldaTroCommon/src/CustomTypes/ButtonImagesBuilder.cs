/*
 * Provides a valueless property type that the property grid shows as a button labeled "Create
 * Images". Its converter carries no data: converting from a string ignores the text and returns a
 * new instance, and converting to a string ignores the value and returns the label.
 */
namespace CaldaTro.Common.CustomTypes
{
	using System;
	using System.ComponentModel;
	using System.Globalization;

	using Jalnora.Architecture.Common.Helpers;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Common.Helpers.AttachKBObject;
	using Jalnora.Common.Helpers;
	using Jalnora.Common.Helpers.IO;
	using Jalnora.Common.Helpers.Structure;
	using Jalnora.Common.Properties;

	[TypeConverter(typeof(ButtonImagesBuilderConverter))]
	[CustomPropertyFeel(PropertyFeel = CustomPropertyFeelAttribute.Feel.Button)]
	public class ButtonImagesBuilder
	{
		public override string ToString()
		{
			return "Create Images";
		}
	}

	internal class ButtonImagesBuilderConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return (destinationType == typeof(string));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Any input string, whatever its content, produces a fresh instance.
			return new ButtonImagesBuilder();
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			return "Create Images";
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			// No dropdown of choices is offered; the property is only a button.
			return false;
		}
	}	
}
