using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.WebIdeProxy.Parts;

namespace CaldaTro.WebIdeProxy
{
    /// <summary>
    /// The web side of a KB object: its key, properties and parts. The typed wrappers (GxProcedure,
    /// GxTransaction ...) derive from it and register their parts in CreateParts, which runs on the
    /// first read of a part.
    /// </summary>
    public class GxKBObject
    {
        protected KBObject m_kbo;
        protected List<GxKBObjectPart> m_parts;
        private GxPropertiesObject m_properties;

        public GxKBObject(KBObject obj)
        {
            m_kbo = obj;
        }

        public KBObject InnerKBObject
        {
            get { return m_kbo; }
        }

        public bool IsNull
        {
            get { return m_kbo == null; }
        }

        public GxEntityKey Key
        {
            get { return new GxEntityKey(m_kbo == null ? null : m_kbo.Key); }
        }

        public string Name
        {
            get { return m_kbo == null ? string.Empty : m_kbo.Name; }
        }

        public GxKBObject Parent
        {
            get { return Internals.GxKBObjectFactory.Create(m_kbo.Parent); }
        }

        public GxKBObject Get(GxKBModel model, GxEntityKey key)
        {
            return model.Get(key);
        }

        public GxKBObject Get(GxKBModel model, string type, string name)
        {
            return model.GetByTypeName(type, name);
        }

        public GxKBObject GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return model.GetVersion(key, versionId);
        }

        public List<GxKBObjectPart> Parts
        {
            get { OnBeforeReadPart(); return m_parts; }
        }

        /// <summary>
        /// Builds the parts once, before the first one is read.
        /// </summary>
        protected virtual void OnBeforeReadPart()
        {
            if (m_parts != null || m_kbo == null)
                return;
            m_parts = new List<GxKBObjectPart>();
            CreateParts();
        }

        protected virtual bool CreateParts()
        {
            return true;
        }

        protected void AddPart(GxKBObjectPart part)
        {
            m_parts.Add(part);
        }

        public virtual GxPropertiesObject Properties
        {
            get
            {
                if (m_properties == null && m_kbo != null)
                    m_properties = new GxPropertiesObject(m_kbo.Properties, Definition);
                return m_properties;
            }
        }

        public virtual GxPropertiesObjectDefinition Definition
        {
            get { return m_kbo == null ? null : Internals.GxPropDefinitionsCache.Instance.GetDefinition(m_kbo.GetType()); }
        }

        public virtual bool Save()
        {
            return SaveManager.Save(m_kbo);
        }
    }
}
