/*
 * Wraps a domain object from the knowledge base. It exposes its data type as text, read by
 * property name, and its property definition from the shared cache. CastFromKbObject gives callers
 * a typed view of a general GxKBObject, or null.
 */
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxDomain:GxKBObject
    {
        private CaldaTro.Common.Objects.Domain m_domain
        {
            get { return m_kbo as CaldaTro.Common.Objects.Domain; }
        }
        public GxDomain(CaldaTro.Common.Objects.Domain obj) : base(obj)
        {
        }
        public new GxDomain Get(GxKBModel model, GxEntityKey key)
        {
            return base.Get(model, key) as GxDomain;
        }
        public new GxDomain GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxDomain;
        }

        /// <summary>
        /// Read by the property name "DataTypeString" on each access, so a domain without that
        /// property depends on what GetPropertyValue does for unknown names.
        /// </summary>
        public string DataTypeString {
            get { 
                return m_domain.GetPropertyValue<string>("DataTypeString");
            }
        }
        
        public override GxProperties.GxPropertiesObjectDefinition Definition
        {
            get { return Internals.GxPropDefinitionsCache.Instance.GetDefinition(typeof(CaldaTro.Common.Objects.Domain)); }
        }

        /// <summary>
        /// The `as` cast returns null instead of throwing when the object is not a domain wrapper.
        /// </summary>
        public static GxDomain CastFromKbObject(GxKBObject kbo)
        {
            return kbo as GxDomain;
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
