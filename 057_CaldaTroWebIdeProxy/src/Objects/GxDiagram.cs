/*
 * Wraps a Diagram and exposes its documentation part. CreateParts wraps the diagram's
 * Documentation and registers it. The Documentation getter calls OnBeforeReadPart and then returns
 * the field, which is null until CreateParts has run.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.WebIdeProxy.Internals;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.Common.Objects;
using CaldaTro.WebIdeProxy.Parts;

namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxDiagram : GxKBObject
    {
        private GxDocumentationPart m_documentationPart;

        public GxDiagram(Diagram obj) : base(obj) { }

        private Diagram m_diagram
        {
            get { return m_kbo as Diagram; }
        }
        /// <summary>
        /// Hides the base Get and narrows the result; the as cast gives null for a result that is
        /// not a diagram.
        /// </summary>
        public new GxDiagram Get(GxKBModel model, GxEntityKey key)
        {
            //base Get
            return base.Get(model, key) as GxDiagram;
        }
        public new GxDiagram GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxDiagram;
        }
        public GxDocumentationPart Documentation
        {
            get { OnBeforeReadPart(); return m_documentationPart; }
        }
        protected override bool CreateParts()
        {
            m_documentationPart = new GxDocumentationPart(m_diagram.Documentation);
            AddPart(m_documentationPart);
            return true;
        }

        public override GxPropertiesObjectDefinition Definition
        {
            get { return GxPropDefinitionsCache.Instance.GetDefinition(typeof(Diagram)); }
        }
        public GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
