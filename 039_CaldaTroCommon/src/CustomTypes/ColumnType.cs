/*
 * ColumnsReference is an empty type whose only behaviour comes from ColumnsConverter, attached
 * through the TypeConverter attribute. The converter offers no standard values and declines every
 * conversion, so property tools that consult it get false or null back.
 */
using System;
using System.ComponentModel;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.CustomTypes
{
	#region generated class

    [TypeConverter(typeof(ColumnsConverter))]
    public class ColumnsReference
    {
    }

	#endregion

	#region generated converter class

	internal class ColumnsConverter : TypeConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return false;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return false;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return false;
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return false;
		}

		/// <summary>
		/// Returns null for any input; callers that check CanConvertFrom first never reach this,
		/// since it reports false.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			return null;
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			return null;
		}
	}

	#endregion
}
