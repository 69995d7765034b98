/*
 * Turns property-grid input into a DataProviderOutputReference: the base
 * KBObjectReferenceConverter parses the value, and the reference it returns is wrapped in the new
 * type. IsValidOutput accepts SDT objects, and transactions whose "idISBUSINESSCOMPONENT" property
 * is true.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Structure.References;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Common.Converters
{
	public class DataProviderOutputReferenceConverter : KBObjectReferenceConverter
	{
		public static bool IsValidOutput(IKBObject obj)
		{
			return  obj.Type == ObjClass.SDT ||
                    (obj.Type == ObjClass.Transaction && obj.GetPropertyValue<bool>("idISBUSINESSCOMPONENT"));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// The `as` cast yields null when the base result is not a KBObjectReference, so
			// unparsable input returns null instead of throwing.
			KBObjectReference reference = base.ConvertFrom(context, culture, value) as KBObjectReference;
				
			if (reference == null)
				return null;

			// The wrapper is built from the reference's EntityKey only, through the matching
			// DataProviderOutputReference constructor.
			var aOut = new DataProviderOutputReference(reference);

			return aOut;
		}
	}
}
