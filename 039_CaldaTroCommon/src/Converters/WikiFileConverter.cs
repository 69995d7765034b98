/*
 * Shows a KB object reference by its name in the model found from the context. Every other
 * conversion, including all of ConvertFrom, uses the inherited reference converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using Jalnora.Architecture.Common.Converters;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Converters
{
	public class WikiFileConverter : KBObjectReferenceConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			KBModel model = Jalnora.Architecture.Common.Converters.ConverterHelper.GetModelFromContext(context);
			KBObjectReference objRef = value as KBObjectReference;
			// A value that isn't a KBObjectReference gives null before the destination type is
			// even checked.
			if (objRef == null)
				return null;

			if (destinationType == typeof(string))
			{
				return objRef.GetName(model);
			}
			else
				return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			return base.ConvertFrom(context, culture, value);
		}
	}
}
