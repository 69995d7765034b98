/*
 * Wraps a data view object from the knowledge base so the web IDE can reach its documentation,
 * structure and index parts. The wrapped object lives in the base class field m_kbo and is re-read
 * through a typed accessor on each use. CreateParts builds the three part wrappers and registers
 * them with AddPart. Each public part property calls OnBeforeReadPart before returning its field,
 * so the fields are read only after that hook has run. Property metadata comes from a shared cache
 * keyed by the underlying data view type.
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
    public class GxDataView:GxKBObject
    {
        /// <summary>
        /// Casts with `as`, so this yields null rather than throwing when the wrapped object is not
        /// a DataView.
        /// </summary>
        private CaldaTro.Common.Objects.DataView m_dataView
        {
            get { return m_kbo as CaldaTro.Common.Objects.DataView; }
        }

        public GxDataView(CaldaTro.Common.Objects.DataView obj):base(obj)
        {
        }
        /// <summary>
        /// Hides the base Get with a typed result; the `as` cast turns a null base result, or a
        /// wrapper of another type, into null.
        /// </summary>
        public new GxDataView Get(GxKBModel model, GxEntityKey key)
        {
            return base.Get(model, key) as GxDataView;
        }
        public new GxDataView GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxDataView;
        }

        public Parts.GxDVStructurePart Structure { get { OnBeforeReadPart(); return m_structurePart; } }
        
        private GxDocumentationPart m_documentationPart;
        public GxDocumentationPart Documentation { get { OnBeforeReadPart(); return m_documentationPart; } }
        
        private GxDVStructurePart m_structurePart;

        private GxDVIndexPart m_indexesPart;
        public GxDVIndexPart Indexes{get { OnBeforeReadPart(); return m_indexesPart; } }
        
        /// <summary>
        /// Each part wrapper is built around the matching section of the data view, and only the
        /// structure part also gets this wrapper as its owner. All three are then registered with
        /// AddPart. The part fields stay null until this method has run.
        /// </summary>
        protected override bool CreateParts()
        {
            m_documentationPart = new GxDocumentationPart(m_dataView.Documentation);
            m_structurePart = new GxDVStructurePart(m_dataView.DataViewStructure, this);
            m_indexesPart = new GxDVIndexPart(m_dataView.DataViewIndexes);

            AddPart(m_documentationPart);
            AddPart(m_structurePart);
            AddPart(m_indexesPart);
            return true;
        }
        public override GxProperties.GxPropertiesObjectDefinition Definition
        {
            // Looks up the definition by the underlying DataView type, not by this wrapper's type,
            // so all data view wrappers share one cached entry.
            get { return Internals.GxPropDefinitionsCache.Instance.GetDefinition(typeof(CaldaTro.Common.Objects.DataView)); }
        }
   
        public GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
