/*
 * Wraps an SDT structure part for the web IDE: it exposes the level tree, finds items by full name
 * or key, and rebuilds the hierarchy from a tree sent by the client. The root wrapper is built
 * lazily and replaced after each rebuild, and UpdateStructure marks the part dirty without saving
 * it.
 */
using System.Collections.Generic;

using ev = Jalnora.Architecture.Common.Objects;
using pr = CaldaTro.Common.Parts;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxSDTStructurePart : GxKBObjectPart
    {
        private pr.SDTStructurePart m_part;
        private GxSDTLevel m_root;
        private GxKBObject m_owner;

        internal GxSDTStructurePart(pr.SDTStructurePart part, GxKBObject owner)
            : base(part)
        {
            m_owner = owner;
            m_part = part;
        }

        public GxSDTStructurePart()
            : base(null)
        {
        }

        /// <summary>
        /// Built on first access from the part's root and cached until UpdateStructure replaces it.
        /// </summary>
        public GxSDTLevel Root
        {
            get
            {
                if (m_root == null)
                    m_root = new GxSDTLevel(m_part.Root);
                return m_root;
            }
        }

        /// <summary>
        /// Checks the root first, then scans every item in GetAll order and returns the first
        /// match, or null; a root match returns a new wrapper on each call.
        /// </summary>
        public GxSDTStructureItem GetByFullName(string fullName)
        {
            if (Root.FullName == fullName)
                return new GxSDTStructureItem(Root);

            foreach (GxSDTStructureItem item in Root.GetAll())
            {
                if (item.FullName == fullName)
                    return item;
            }
            return null;
        }

        public GxSDTStructureItem GetItem(GxEntityKey key)
        {
            if (Root.Key == key)
                return new GxSDTStructureItem(Root);

            return Root.GetItem(key);
        }

        /// <summary>
        /// Rebuilds by reuse: it maps each existing item by full name (the root by its Name),
        /// empties every level, then re-attaches the old objects where the client tree places them.
        /// Mapping must happen before clearing, because GetAll walks the current tree. Items absent
        /// from the client tree are dropped, and a node name missing from the map makes the
        /// dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public void UpdateStructure(CaldaTro.WebIdeProxy.Helpers.TreeNode root)
        {
            Dictionary<string, CaldaTro.Common.Parts.SDT.ISDTStructureItem> oldStruct = new Dictionary<string, CaldaTro.Common.Parts.SDT.ISDTStructureItem>();
            oldStruct[m_part.Root.Name] = m_part.Root;
            foreach (GxSDTStructureItem item in Root.GetAll())
                oldStruct[item.FullName] = item.InnerItem;

            m_part.Root.Items.Clear();
            foreach (CaldaTro.Common.Parts.SDT.ISDTStructureItem oldItem in oldStruct.Values)
                if (oldItem is CaldaTro.Common.Parts.SDT.SDTLevel)
                    ((CaldaTro.Common.Parts.SDT.SDTLevel)oldItem).Items.Clear();

            foreach (CaldaTro.WebIdeProxy.Helpers.TreeNode child in root.Children)
                UpdateStructure(oldStruct, child);

            m_root = new GxSDTLevel(m_part.Root);
            m_part.Dirty = true;
        }

        /// <summary>
        /// Works depth-first: it attaches the node's old object under the object named by its
        /// parent node, then handles its children, keeping the client's order. The parent must map
        /// to an SDTLevel, because the as-cast gives null otherwise.
        /// </summary>
        private void UpdateStructure(Dictionary<string, CaldaTro.Common.Parts.SDT.ISDTStructureItem> oldStruct,
                    CaldaTro.WebIdeProxy.Helpers.TreeNode child)
        {
            CaldaTro.Common.Parts.SDT.ISDTStructureItem oldChild = oldStruct[child.Name];

            if (oldChild is CaldaTro.Common.Parts.SDT.SDTItem)
            {
                (oldStruct[child.ParentNode.Name] as CaldaTro.Common.Parts.SDT.SDTLevel)
                    .AddItem((CaldaTro.Common.Parts.SDT.SDTItem)oldChild);
            }
            else if (oldChild is CaldaTro.Common.Parts.SDT.SDTLevel)
            {
                (oldStruct[child.ParentNode.Name] as CaldaTro.Common.Parts.SDT.SDTLevel)
                    .AddLevel((CaldaTro.Common.Parts.SDT.SDTLevel)oldChild);
            }

            foreach (CaldaTro.WebIdeProxy.Helpers.TreeNode node in child.Children)
                UpdateStructure(oldStruct, node);
        }

        public GxKBObject Owner { get { return m_owner; } }

        public override GxEntityKey OwnerKey
        {
            get { return base.OwnerKey; }
        }
    }
}
