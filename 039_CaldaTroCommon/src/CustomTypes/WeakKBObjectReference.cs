/*
 * WeakKBObjectReference is a KBObjectReference that reports its target as a weak reference. Its
 * converter wraps whatever the base reference converter produces in this type, so converted values
 * keep the weak kind.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace CaldaTro.Common.CustomTypes
{
    [TypeConverter(typeof(WeakKBObjectReferenceConverter))]
    public class WeakKBObjectReference : KBObjectReference
    {
        public WeakKBObjectReference(EntityKey key)
            : base(key)
        {
        }

        public WeakKBObjectReference(KBObject kbObject)
            : base(kbObject)
        {
        }

        public WeakKBObjectReference(KBObjectReference obj)
            : base(obj.EntityKey)
        {
        }

        public override IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
        {
            // No reference is reported for a null or empty key; otherwise exactly one is reported,
            // with ReferenceType.Weak.
            if (EntityKey != null && EntityKey != EntityKey.Empty)
            {
                yield return new EntityReferenceTo(this.EntityKey, 1, ReferenceType.Weak);
            }
        }
    }

    public class WeakKBObjectReferenceConverter : KBObjectReferenceConverter
    {
        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // A base result that is not a KBObjectReference, including null, becomes null.
            // Otherwise only its EntityKey carries over into the new object.
            KBObjectReference r = base.ConvertFrom(context, culture, value) as KBObjectReference;
            if (r == null)
                return null;

            return new WeakKBObjectReference(r);
        }
    }
}
