/*
 * Presents a KBObjectReference property as a KBObject property. Reads load the object through the
 * model found in the property bag, and writes wrap the object in a new reference. Null maps to
 * null in both directions.
 */
using System;
using Jalnora.Common.Framework;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Resources;

namespace Jalnora.Architecture.Common.Objects
{
    public class KBObjectReferenceKBObjectWrapper : PropertyWrapper<KBObjectReference, KBObject>
    {
        public KBObjectReferenceKBObjectWrapper(string name, string referencePropName)
            : base(name, referencePropName)
        {

        }

        protected override KBObject ConvertFromBase(IPropertyBag properties, KBObjectReference baseValue)
        {
            if (baseValue != null)
            {
                KBModel model = PropertyContextHelper.GetModel(properties);
                if (model == null)
                    throw new InvalidOperationException(Messages.ModelPropertyNotAvailable);

                // The model is required before any branch, so a missing model throws even when the
                // reference already holds its object. After that, an attached object wins, then a
                // non-empty entity key is loaded, then a missing-object key is resolved. Otherwise
                // the result is null.
                if (baseValue.KBObject != null)
                    return baseValue.KBObject;
                else if (baseValue.EntityKey != null && baseValue.EntityKey != EntityKey.Empty)
                    return KBObject.Get(model, baseValue.EntityKey);
                else if (baseValue.MissingObjectKey != null)
                    return baseValue.GetKBObject(model);
            }
            return null;
        }

        protected override KBObjectReference ConvertToBase(IPropertyBag properties, KBObject value)
        {
            return value != null ? new KBObjectReference(value) : null;
        }
    }
}
