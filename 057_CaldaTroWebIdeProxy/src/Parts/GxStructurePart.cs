/*
 * Exposes a transaction's structure part. Attributes and levels can be looked up by name or by
 * guid, and each lookup returns a fresh wrapper. UpdateStructure rebuilds the whole item tree from
 * a client-supplied tree of names. The root wrapper is built at construction and replaced on
 * rebuild, so wrappers taken earlier from Root keep pointing at the old tree.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Parts;
using CaldaTro.WebIdeProxy.Helpers;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.Common.Objects;
using CaldaTro.WebIdeProxy.Output;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects.Themes;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxStructurePart : GxKBObjectPart
    {
        internal CaldaTro.Common.Parts.StructurePart m_structurePart;
        GxTransactionLevel m_root;
        GxKBObject m_owner;

        internal GxStructurePart(CaldaTro.Common.Parts.StructurePart part, GxKBObject owner)
            : base(part)
        {
            m_owner = owner;
            m_structurePart = part;
            // Building the root wrapper wraps the whole tree, since each level wraps its children
            // recursively.
            m_root = new GxTransactionLevel(m_structurePart.Root);
        }

        public GxStructurePart()
            : base(null)
        {
        }

        public GxTransactionLevel Root
        {
            get { return m_root; }
        }

        public GxTransactionAttribute GetAttribute(string attName)
        {
            TransactionAttribute att = m_structurePart.GetAttribute(attName);
            if (att != null)
            {
                return new GxTransactionAttribute(att);
            }
            // A missing attribute gives a wrapper holding no attribute instead of null; callers
            // have to check IsNull.
            return new GxTransactionAttribute(null);
        }

        public GxTransactionAttribute GetAttributeByGuid(string guid)
        {
            foreach (TransactionAttribute att in m_structurePart.GetAttributes())
            {
                // Compares against the guid's default string form, so the argument must be written
                // in that same format.
                if (guid == att.Guid.ToString())
                {
                    return new GxTransactionAttribute(att);
                }
            }
            return new GxTransactionAttribute(null);
        }

        public GxTransactionLevel GetLevel(string levelName)
        {
            foreach (TransactionLevel att in m_structurePart.GetLevels())
            {
                if (att.Name == levelName)
                {
                    return new GxTransactionLevel(att);
                }
            }
            // Unlike the attribute lookups, a missing level returns null.
            return null;
        }

        public void UpdateStructure(List<TreeNode> newStructure)
        {
            // Collects every item except the root, indexed by name, so that nodes of the new tree
            // can find the existing objects; with duplicate names the last item seen wins.
            Dictionary<string, Jalnora.Common.Helpers.Structure.IStructureItem> oldItems = new Dictionary<string, Jalnora.Common.Helpers.Structure.IStructureItem>();
            foreach (Jalnora.Common.Helpers.Structure.IStructureItem item in this.m_structurePart.Root.GetAllItems<IStructureItem>())
            {
                if (!ReferenceEquals(item, this.m_structurePart.Root))
                {
                    oldItems[item.Name] = item;
                }
            }

            // Clear all levels
            ClearLevels(this.m_structurePart.Root);

            // Builds a fresh root and re-parents the old item objects under it, so their data is
            // kept and only their placement changes.
            TransactionLevel newRoot = new TransactionLevel(m_structurePart);
            foreach (TreeNode node in newStructure)
            {
                node.Cascade(currentNode =>
                {
                    // Every node name must exist among the old items, or the dictionary lookup
                    // throws KeyNotFoundException. A top-level node goes under the new root, and a
                    // node whose parent is named Lines goes into the Lines level's Items. A parent
                    // that is not a level gives null from the cast.
                    Jalnora.Common.Helpers.Structure.IStructureItem item = oldItems[currentNode.Name];
                    Jalnora.Common.Helpers.Structure.IStructureItem parentItem = (currentNode.ParentNode == null) ? newRoot : oldItems[currentNode.ParentNode.Name];
                    (parentItem as TransactionLevel).Items.Add(item);
                    return true;
                });
            }
            // The part now points at the new root, and the wrapper is rebuilt to match it.
            this.m_structurePart.Root = newRoot;
            m_root = new GxTransactionLevel(newRoot);
        }

        /// <summary>
        /// Empties every level from the bottom up; after this, the items survive only through the
        /// oldItems dictionary built before the call.
        /// </summary>
        static void ClearLevels(TransactionLevel level)
        {
            foreach (TransactionLevel item in level.Levels)
            {
                ClearLevels(item);
            }
            level.Items.Clear();
        }

        public GxKBObject Owner
        {
            get { return m_owner; }
        }
    }
}
