/*
 * Holds one query tree node as plain settable properties: an integer id, a name, query text, the
 * integer id of its parent node and an attribute database type, with no validation or linking
 * between nodes.
 */
using CaldaTro.Common;

namespace Jalnora.GXplorer.Common.Parts
{
    public class QueryTreeNode
    {
        int id;
        string name;
        string query;
	    int parentId;
        eDBType attType;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Query
        {
            get { return query; }
            set { query = value; }
        }

        public int ParentId
        {
            get { return parentId; }
            set { parentId = value; }
        }

        public eDBType AttType
        {
            get { return attType; }
            set { attType = value; }
        }

    }
}
