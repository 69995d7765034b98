/*
 * Writes a KBObjectReference property as one KMString value obtained from the reference's type
 * converter. It returns false without writing anything whenever a step can't be done.
 */
using System;
using System.Globalization;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	public class KBObjectReferenceKmwSerializer : KmwElementSerializer
	{
		public override bool Serialize(
			object container, 
			string property, 
			Type type, 
			object value, 
			IKmwWriter writer, 
			KmwElementAttribute options, 
			SerializationContext context)
		{
			KBObjectReference reference = value as KBObjectReference;
			if (reference == null)
				return false;

			KnowledgeManagerContext kmcontext = KnowledgeManagerContext.GetContext(context);
			if (kmcontext == null)
				return false;
			
			// References with no key or with the empty key are declined.
			if (reference.EntityKey == null || reference.EntityKey == EntityKey.Empty)
				return false;
			
			// The converter receives the knowledge manager's model through this context.
			var typeContext = new TypeDescriptorContext(null, kmcontext.Model);
			var converter = System.ComponentModel.TypeDescriptor.GetConverter(reference);
			if (converter == null )
				return false;

			if (!converter.CanConvertTo(typeContext, typeof (KMString)))
				return false;

			// The invariant culture keeps the output the same in every locale. Only the KMString's
			// Data is written, under the property name and the element type taken from the
			// options.
			var serialized = converter.ConvertTo(typeContext, CultureInfo.InvariantCulture, reference, typeof(KMString)) as KMString;
			base.WriteSingleValue(writer, options.Type, property, serialized.Data);
			return true;
		}
	}
}
