/*
 * Converts decimals to and from text with the invariant culture, whatever culture the caller
 * passes. So "1.5" parses the same under any locale settings.
 */
using System.ComponentModel;
using System.Globalization;

namespace Jalnora.Packages.Patterns.Resolvers
{
	class GxDecimalTypeConverter : DecimalConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) 
		{
			return base.ConvertFrom(context, CultureInfo.InvariantCulture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, 
			object value, System.Type destinationType) 
		{
			return base.ConvertTo(context, CultureInfo.InvariantCulture, value, destinationType);
		}
	}
}
