/*
 * Wraps a query object and presents its structure, SQL sentence and documentation as part
 * wrappers. The CreateParts override creates these wrappers and registers them with AddPart. Each
 * part getter calls the base OnBeforeReadPart before returning its field. Lookups go through the
 * base Get and are narrowed to this type with as.
 */
using CaldaTro.WebIdeProxy.Parts;

using Jalnora.GXplorer.Common;
using Jalnora.GXplorer.Common.Objects;

using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.WebIdeProxy.Internals;

namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxQueryObject : GxKBObject
    {
        /// <summary>
        /// Creates a wrapper with no inner query object, so m_query is null for it.
        /// </summary>
        public GxQueryObject()
            : base(null)
        {
        }

        internal GxQueryObject(QueryObject obj)
            : base(obj)
        {
        }

        QueryObject m_query { get { return m_kbo as QueryObject; } }

        public GxQueryObject Get(GxKBModel model, GxEntityKey key)
        {
            return base.Get(model, key) as GxQueryObject;
        }

        public GxQueryObject GetByName(GxKBModel model, string name)
        {
            // Looks the object up by the query object type GUID, in string form, and the name. The
            // result is null when the base returns another type.
            return Get(model, QueryObject.GuidType().ToString(), name) as GxQueryObject;
        }

        protected override bool CreateParts()
        {
            // Needs m_query to be set, since each wrapper reads one of its parts. Parts are
            // registered in the order structure, SQL sentence, documentation, which differs from
            // the order they are created.
            m_documPart = new GxDocumentationPart(m_query.Documentation);
            m_structurePart = new GxQueryStructurePart(m_query.QueryStructurePart);
            m_sqlSentencePart = new GxQuerySQLSentencePart(m_query.QuerySQLSentencePart);
            
            AddPart(m_structurePart);        
            AddPart(m_sqlSentencePart);
            AddPart(m_documPart);
            

            return true;
        }

        /// <summary>
        /// These fields are assigned only in CreateParts and stay null before it runs.
        /// </summary>
        GxQueryStructurePart m_structurePart;
        GxQuerySQLSentencePart m_sqlSentencePart;
        GxDocumentationPart m_documPart;

        public GxQueryStructurePart Structure
        {
            get
            {

                OnBeforeReadPart();
                return m_structurePart;
            }
        }

        public GxQuerySQLSentencePart SQLSentence
        {
            get
            {
                OnBeforeReadPart();
                return m_sqlSentencePart;
            }
        }
        public GxDocumentationPart Documentation
        {
            get
            {
                OnBeforeReadPart();
                return m_documPart;
            }
        }

        public override GxPropertiesObjectDefinition Definition
        {
            get { return GxPropDefinitionsCache.Instance.GetDefinition(typeof(QueryObject)); }
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }

        /// <summary>
        /// Returns null for anything that is not a GxQueryObject.
        /// </summary>
        public GxQueryObject fromGxKBObject(GxKBObject obj)
        {
            return obj as GxQueryObject;
        }
    }
}
