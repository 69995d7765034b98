/*
 * Derives the HasDomain default from two other properties. It is true when DomainKey is non-null,
 * or when VarBasedOn is an AttributeVariableReference whose TypedObject is set, and false
 * otherwise. A default is always reported.
 */
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Framework.Reference;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Language.Parsing;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
    public class AttHasDomainDefaultResolver : IDefaultResolver
    {
        private string[] m_dependecies = new string[] {};

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = false;
            EntityKey domainRef = (EntityKey)properties.GetPropertyValue("DomainKey");
            if (domainRef != null)
            {
                value = true;
            }
            else
            {
                AttributeVariableReference varRef = properties.GetPropertyValue("VarBasedOn") as AttributeVariableReference;
                // A VarBasedOn of another type, or a reference without a TypedObject, leaves the
                // result false.
                if ((varRef != null) && (varRef.TypedObject != null))
                    value = true;
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependecies;
        }
    }
}
