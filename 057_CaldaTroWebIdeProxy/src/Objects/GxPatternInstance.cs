/*
 * Wraps a PatternInstance and exposes its documentation part and its pattern part. CreateParts
 * builds both wrappers and registers the pattern part before the documentation part. It then
 * returns whatever the base CreateParts returns, so the base implementation runs after both parts
 * are added. The getters call OnBeforeReadPart first and return the stored field, which is null
 * until CreateParts has run.
 */
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.WebIdeProxy.Internals;
using CaldaTro.WebIdeProxy.Parts;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Parts;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Collections;

namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxPatternInstance: GxKBObject
    {
        internal GxPatternInstance(PatternInstance pi) : base(pi) { }
        public GxPatternInstance()
            : base(null) 
        {
            
        }

        private PatternInstance m_instance
        {
            get { return m_kbo as PatternInstance; }
        }

        public new GxPatternInstance Get(GxKBModel model, GxEntityKey key)
        {
            //base Get
            return base.Get(model, key) as GxPatternInstance;
        }
        public new GxPatternInstance GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxPatternInstance;
        }

        GxDocumentationPart m_documPart;
        GxPatternPart m_instancePart;

        public GxDocumentationPart Documentation
        {
            get
            {
                base.OnBeforeReadPart();
                // Both branches give the field's value, so this returns null exactly when the
                // field is null.
                if (m_documPart != null)
                    return m_documPart;
                return null;
            }
        }
        public GxPatternPart InstancePart
        {
            get
            {
                OnBeforeReadPart();
                if (m_instancePart != null)
                    return m_instancePart;
                return null;
            }
        }

        protected override bool CreateParts()
        {
            // The documentation part is looked up by the GUID of DocumentationPart's type; the as
            // cast hands null to the wrapper when the stored part has another type.
            m_documPart = new GxDocumentationPart(m_instance.Parts[typeof(DocumentationPart).GUID] as DocumentationPart);
            m_instancePart = new GxPatternPart(m_instance.PatternPart);
            AddPart(m_instancePart);
            AddPart(m_documPart);
            return base.CreateParts();
        }


        public override GxPropertiesObject Properties
        {
            get
            {
                return base.Properties;
            }
        }
        public override GxPropertiesObjectDefinition Definition
        {
            get { return GxPropDefinitionsCache.Instance.GetDefinition(typeof(PatternInstance)); }
        }
        public GxKBObject asGxKBObject()
        {
            return this;
        }

    }
}
