/*
 * Wraps an SDT object as a GxKBObject with two parts, its structure and its documentation.
 * CreateParts builds both parts from the wrapped SDT and registers them with AddPart. The
 * Structure and Documentation getters call OnBeforeReadPart before returning the fields that
 * CreateParts fills. Get and GetVersion narrow the base lookups to GxSdt.
 */
using CaldaTro.WebIdeProxy.Internals;


namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxSdt : GxKBObject
    {
        internal GxSdt(Common.Objects.SDT obj)
            : base(obj)
        {
        }

        public GxSdt()
            : base(null)
        {
			 
        }


        /// <summary>
        /// Typed view of the base object; the as-cast yields null when m_kbo is not an SDT.
        /// </summary>
        Common.Objects.SDT m_sdt { get { return m_kbo as Common.Objects.SDT; } }

		 
        /// <summary>
        /// Hides the base Get; the as-cast returns null when the base result is not a GxSdt, and
        /// the same holds for GetVersion.
        /// </summary>
        public new GxSdt Get(GxKBModel model, GxEntityKey key) { return base.Get(model, key) as GxSdt; }
        public new GxSdt GetVersion(GxKBModel model, GxEntityKey key, int versionId) { return base.GetVersion(model, key, versionId) as GxSdt; }

        private Parts.GxSDTStructurePart m_part;
        public Parts.GxSDTStructurePart Structure
        {
            get
            {
                OnBeforeReadPart();
                return m_part;
            }
        }

        private Parts.GxDocumentationPart m_documentationPart;
        public Parts.GxDocumentationPart Documentation
        {
            get
            {
                OnBeforeReadPart();
                return m_documentationPart;
            }
        }

        protected override bool CreateParts()
        {
            // Only the structure part receives this object as its owner.
            m_part = new Parts.GxSDTStructurePart(m_sdt.SDTStructure, this);
            m_documentationPart = new Parts.GxDocumentationPart(m_sdt.Documentation);

            AddPart(m_part);
            AddPart(m_documentationPart);

            
            return true;
        }

        public override CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObjectDefinition Definition
        {
            // Property definitions are looked up by the wrapped SDT type, not by this wrapper's
            // type.
            get { return GxPropDefinitionsCache.Instance.GetDefinition(typeof(Common.Objects.SDT)); }
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }
		 
    }
}
