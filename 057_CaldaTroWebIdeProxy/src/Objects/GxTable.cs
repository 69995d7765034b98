/*
 * Wraps a Table and exposes its structure and indexes parts. CreateParts builds both wrappers with
 * this table as their owner and registers the structure part first. Each getter calls
 * OnBeforeReadPart and then returns its field, which is null until CreateParts has run.
 */
using CaldaTro.WebIdeProxy.Internals;
using CaldaTro.Common.Objects;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.WebIdeProxy.Parts;

namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxTable : GxKBObject
    {
        private GxTableStructurePart m_structurePart;
		private GxTableIndexesPart m_indexesPart;

        public GxTable(Table obj) : base(obj) { }

        /// <summary>
        /// Null when the wrapped object is not a Table, in which case CreateParts throws
        /// NullReferenceException.
        /// </summary>
        private Table m_table{ get{ return m_kbo as Table;} }
        public new GxTable Get(GxKBModel model, GxEntityKey key)
        {
            //base Get
            return base.Get(model, key) as GxTable;
        }
        public new GxTable GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxTable;
        }

        public GxTableStructurePart Structure
        {
            get { OnBeforeReadPart(); return m_structurePart; }
        }
        public GxTableIndexesPart Indexes
        {
            get { OnBeforeReadPart(); return m_indexesPart; }
        }

        protected override bool CreateParts()
        {
            m_structurePart = new GxTableStructurePart(m_table.TableStructure, this);
            m_indexesPart = new GxTableIndexesPart(m_table.TableIndexes, this);
            AddPart(m_structurePart);
            AddPart(m_indexesPart);
            return true;
        }

        public override GxPropertiesObjectDefinition Definition
        {
            get { return GxPropDefinitionsCache.Instance.GetDefinition(typeof(Table)); }
        }

        /// <summary>
        /// Returns null instead of throwing when kbo is not a GxTable.
        /// </summary>
        public static GxTable CastFromKbObject(GxKBObject kbo)
        {
            return kbo as GxTable;
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
