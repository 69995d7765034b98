/*
 * Wraps an external object from the knowledge base and exposes two parts, documentation and
 * structure. Both are built in CreateParts from the matching sections of the wrapped object and
 * registered with AddPart. The public part properties run OnBeforeReadPart before returning the
 * field. The definition is looked up in the shared cache by the underlying ExternalObject type.
 */
using CaldaTro.WebIdeProxy.Parts;
using Jalnora.Architecture.Common.Layers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers;
using Jalnora.Common;
namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxExternalObject:GxKBObject
    {
        /// <summary>
        /// Typed view of the base field m_kbo; yields null if the wrapped object is not an
        /// ExternalObject.
        /// </summary>
        private CaldaTro.Common.Objects.ExternalObject m_exo
        {
            get { return m_kbo as CaldaTro.Common.Objects.ExternalObject; }
        }
        public GxExternalObject(CaldaTro.Common.Objects.ExternalObject obj) : base(obj)
        {
        }
        public new GxExternalObject Get(GxKBModel model, GxEntityKey key)
        {
            return base.Get(model, key) as GxExternalObject;
        }
        public new GxExternalObject GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxExternalObject;
        }

        private GxEXOStructurePart m_structure;
        public GxEXOStructurePart Structure { get { OnBeforeReadPart(); return m_structure; } }
        private GxDocumentationPart m_documPart;
        public GxDocumentationPart Documentation { get { OnBeforeReadPart(); return m_documPart; } }
        /// <summary>
        /// base.CreateParts is not called here, so only these two parts are registered by this
        /// override, documentation first.
        /// </summary>
        protected override bool CreateParts()
        {
            m_documPart = new GxDocumentationPart(m_exo.Documentation);
            m_structure = new GxEXOStructurePart(m_exo.EXOStructure);
            AddPart(m_documPart);
            AddPart(m_structure);
            return true;

        }

        /// <summary>
        /// Keyed by the underlying ExternalObject type, not by this wrapper type.
        /// </summary>
        public override GxProperties.GxPropertiesObjectDefinition Definition
        {
            get { return Internals.GxPropDefinitionsCache.Instance.GetDefinition(typeof(CaldaTro.Common.Objects.ExternalObject)); }
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
