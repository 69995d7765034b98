/*
 * Presents a KBObjectReference property as an EntityKey property. Reads return the reference's
 * key, and writes wrap the key in a new reference. Null maps to null in both directions.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Framework;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	public class KBObjectReferenceEntityKeyWrapper : PropertyWrapper<KBObjectReference, EntityKey>
	{
		public KBObjectReferenceEntityKeyWrapper(string name, string referencePropName)
			: base(name, referencePropName)
		{

		}

		protected override EntityKey ConvertFromBase(IPropertyBag properties, KBObjectReference baseValue)
		{
			return baseValue != null ? baseValue.EntityKey : null;
		}

		protected override KBObjectReference ConvertToBase(IPropertyBag properties, EntityKey value)
		{
			return value != null ? new KBObjectReference(value) : null;
		}
	}
}
