/*
 * A plain tree node for a UI hierarchy. Public fields hold a name, a description, type text, a
 * leaf flag and an arbitrary payload, plus a child list and a parent link. The constructor starts
 * with no children and a null Parent, so callers must link nodes themselves.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.GXplorer.Common.Parts.UI
{
    public class QueryUITree
    {
        public string Name;
        public string Description;
        public string Type;
        public bool Leaf;
        public object Data;
        public List<QueryUITree> Children = new List<QueryUITree>();
        public QueryUITree Parent;
        public QueryUITree(string name, string description, string type, bool leaf, object data)
        {
            this.Children = new List<QueryUITree>();
            this.Name = name;
            this.Description = description;
            this.Type = type;
            this.Leaf = leaf;
            this.Data = data;
            this.Parent = null;
        }
    }
}
