/*
 * Wraps a Group object as a GxKBObject whose one own part is its group structure. CreateParts
 * builds and registers that part, then defers to the base CreateParts and returns its result. The
 * Structure getter calls OnBeforeReadPart before returning the field that CreateParts sets.
 */
using CaldaTro.WebIdeProxy.Internals;


namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxSubtypeGroup : GxKBObject
    {
        public GxSubtypeGroup(Common.Objects.Group obj)
            : base(obj)
        {
        }

      

        /// <summary>
        /// Null when m_kbo is not a Group, in which case CreateParts would fail on
        /// m_group.GroupStructure.
        /// </summary>
        Common.Objects.Group m_group { get { return m_kbo as Common.Objects.Group; } }

        public new GxSubtypeGroup Get(GxKBModel model, GxEntityKey key) { return base.Get(model, key) as GxSubtypeGroup; }
        public new GxSubtypeGroup GetVersion(GxKBModel model, GxEntityKey key, int versionId) { return base.GetVersion(model, key, versionId) as GxSubtypeGroup; }

        private Parts.GxGroupStructurePart m_structure;
        public Parts.GxGroupStructurePart Structure
        {
            get
            {
                OnBeforeReadPart();
                return m_structure;
            }
        }

        protected override bool CreateParts()
        {
            m_structure = new Parts.GxGroupStructurePart(m_group.GroupStructure);
            AddPart(m_structure);

            // The result is whatever the base implementation reports, and any parts it adds come
            // after the structure part in the list.
            return base.CreateParts();
        }

        //Gx property definition
        public override CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObjectDefinition Definition
        {
            // Property definitions are looked up by the wrapped Group type, not by this wrapper's
            // type.
            get { return GxPropDefinitionsCache.Instance.GetDefinition(typeof(Common.Objects.Group)); }
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
