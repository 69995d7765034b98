/*
 * Resolves a default DomainKey from a property bag. An "idBasedOn" reference to a domain yields
 * that domain's key directly. A reference to an attribute yields that attribute's DomainKey, or
 * its supertype's DomainKey when the attribute has none. With no reference at all, the value is
 * copied from a parent object located by AttParentResolver. The resolver declares no dependencies
 * and returns an empty array.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class DomainKeyDefaultResolver : IDefaultResolver
    {
        private string [] m_dependencies = new string[]{};

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;

            KBModel model = ResolverHelper.GetModel(properties);
            BasedOnReference basedOn = properties.GetPropertyValue("idBasedOn") as BasedOnReference;

            if (basedOn != null)
            {
                // The cast requires the bag to be a PropertyManager. In this case the method
                // reports success while leaving value null.
                if (((PropertyManager)properties).Owner is Attribute && basedOn.BasedOn == BasedOnType.Attribute)
                {
                    // Is not valid a change in the based on.
                    return true;
                }

                if (basedOn.BasedOn == BasedOnType.Domain)
                {
                    value = basedOn.ObjKey;
                    return true;
                }

                if (basedOn.BasedOn == BasedOnType.Attribute)
                {
                    // The "as" cast yields null when the key names something other than an
                    // Attribute, and control then falls through to return false.
                    Attribute att = KBObject.Get(model, basedOn.ObjKey) as Attribute;
                    if (att != null)
                    {
                        value = att.GetPropertyValue("DomainKey") as EntityKey;
                        if (value == null)
                        {
                            // Only one supertype level is consulted. If the supertype also lacks a
                            // DomainKey, the result is false; the supertype's own supertype is
                            // never read.
                            EntityKey supertype = att.GetPropertyValue("SuperTypeKey") as EntityKey;
                            if (supertype != null)
                            {
                                Attribute superAtt = KBObject.Get(model, supertype) as Attribute;
                                if (superAtt != null)
                                {
                                    value = superAtt.GetPropertyValue("DomainKey") as EntityKey;
                                    return value != null;
                                }
                            }
                        }
                        return value != null;
                    }
                }
            }
            else
            {
                object parentAtt = AttParentResolver.Instance.GetParent(properties, "DomainKey");
                if (parentAtt != null)
                {
                    // True is returned even when the parent's DomainKey is null.
                    value = PropertyAccessor.GetValue(parentAtt, "DomainKey");
                    return true;
                }
            }
            
            // This is reached when the reference names neither a domain nor an attribute, or when
            // the attribute cannot be loaded.
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
