/*
 * Wraps a business process diagram from the model as a GxKBObject and exposes its relevant-data
 * and documentation parts. CreateParts builds both part wrappers from the diagram's part
 * collection and registers them with AddPart. The part getters call OnBeforeReadPart before
 * returning the stored field, which stays null until CreateParts has run.
 */
using CaldaTro.WebIdeProxy.GxProperties;
using Jalnora.Aldanix.Common.Objects;
using CaldaTro.WebIdeProxy.Internals;
using CaldaTro.WebIdeProxy.Parts;
using Jalnora.Aldanix.Common.Parts;

namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxBusinessProcessDiagramObject : GxKBObject
    {
        private GxRelevantDataSetPart m_RelevantDataSetPart;
        private GxDocumentationPart m_DocumentationPart;

        public GxBusinessProcessDiagramObject() : base(null) {}
        internal GxBusinessProcessDiagramObject(BusinessProcessDiagramObject diagram) : base(diagram) {}

        /// <summary>
        /// Hard cast of the wrapped object: a wrapped object of another type throws
        /// InvalidCastException, and a null one gives null.
        /// </summary>
        internal BusinessProcessDiagramObject DiagramObject{get{return (BusinessProcessDiagramObject)m_kbo;}}

        public override GxPropertiesObjectDefinition Definition { get { return GxPropDefinitionsCache.Instance.GetDefinition(typeof(BusinessProcessDiagramObject)); } }

        public GxRelevantDataSetPart RelevantDataSet
        {
            get 
            {
                this.OnBeforeReadPart();
                return m_RelevantDataSetPart; 
            }
        }
        public GxDocumentationPart Documentation
        {
            get 
            {
                this.OnBeforeReadPart();
                return m_DocumentationPart; 
            }
        }

        /// <summary>
        /// Hides the base Get; the as cast yields null when the base result is not a business
        /// process diagram.
        /// </summary>
        public new GxBusinessProcessDiagramObject Get(GxKBModel model, GxEntityKey key)
        {
            //base Get
            return base.Get(model, key) as GxBusinessProcessDiagramObject;
        }
        public new GxBusinessProcessDiagramObject GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxBusinessProcessDiagramObject;
        }
        public new GxKBObject GetAsGxKBObject()
        {
            return this;
        }

        protected override bool CreateParts()
        {
            m_DocumentationPart = new GxDocumentationPart(DiagramObject.Parts.Get<CaldaTro.Common.Parts.DocumentationPart>());
            
            // The relevant-data wrapper also receives this object as its owner, while the
            // documentation wrapper does not. Relevant data is registered before documentation.
            m_RelevantDataSetPart = new GxRelevantDataSetPart(DiagramObject.Parts.Get<Jalnora.Aldanix.Common.Parts.RelevantDataCollectionPart>(), this);
            AddPart(m_RelevantDataSetPart);
            AddPart(m_DocumentationPart);
            return true;
        }
    }
}
