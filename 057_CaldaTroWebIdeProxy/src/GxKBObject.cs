using System;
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

        public int Id
        {
            get { return m_kbo == null ? 0 : m_kbo.Id; }
        }

        /// <summary>
        /// The version of the object this one is (as the history lists them).
        /// </summary>
        public int VersionId
        {
            get { return m_kbo == null ? 0 : m_kbo.VersionId; }
        }

        /// <summary>
        /// When this version of the object was stored.
        /// </summary>
        public DateTime Modified
        {
            get { return m_kbo == null ? DateTime.MinValue : m_kbo.Timestamp; }
        }

        /// <summary>
        /// The user who stored this version of the object.
        /// </summary>
        public string User
        {
            get { return m_kbo == null ? string.Empty : m_kbo.UserName; }
        }

        /// <summary>
        /// The name of the KB version in whose model this version of the object was made.
        /// </summary>
        public string CreatedIn
        {
            get
            {
                if (m_kbo == null)
                    return string.Empty;
                foreach (Jalnora.Udm.Framework.Entity version in m_kbo.KB.GetEntitiesByTypeId(m_kbo.Key.Type, m_kbo.Id))
                {
                    KBModel model = version.Model as KBModel;
                    if (version.VersionId == m_kbo.VersionId && model != null && model.KBVersion != null)
                        return model.KBVersion.Name ?? string.Empty;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// The names of the KB versions whose design model holds this version of the object as its current one
        /// (a version with no name is not listed).
        /// </summary>
        public string CurrentIn
        {
            get
            {
                List<string> names = new List<string>();
                if (m_kbo != null)
                {
                    foreach (KBVersion version in KBVersion.GetAll(m_kbo.KB, true))
                    {
                        KBObject current = version.ModelVersion.GetDesignModel().Objects.Get(m_kbo.Key);
                        if (current != null && current.VersionId == m_kbo.VersionId && !string.IsNullOrEmpty(version.Name))
                            names.Add(version.Name);
                    }
                }
                return string.Join(", ", names);
            }
        }

        /// <summary>
        /// Every stored version of the object, in its model.
        /// </summary>
        public List<GxKBObject> GetVersions()
        {
            return new GxKBModel(m_kbo.Model).GetVersions(this);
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
