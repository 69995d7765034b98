/*
 * Rebuilds an SDT structure's tree of levels and items from XML, reusing existing level and item
 * objects where possible. ReadStructure indexes every existing item by its entity guid and
 * detaches the root's children. It then parses the first Level element into a StructureXmlItem
 * tree and collects every incoming guid along the way. DeserializeSDTLevel walks that tree; for
 * each child, GetLevel or GetItem picks an existing object by guid from anywhere in the old tree,
 * otherwise by name among the matching parent's old children, otherwise builds a new one.
 * Properties are then read onto each node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;

namespace CaldaTro.Common.KMW
{
	/// <summary>
	/// Deserialização dos TDCs.
	/// </summary>
	internal class StructureDatatype
	{
        /// <summary>
        /// Snapshot of one Level or Item element: its guid (Guid.Empty when absent), its name, its
        /// source node and its child snapshots.
        /// </summary>
        private class StructureXmlItem
        {
            public readonly Guid Guid;
            public readonly string Name;
            public readonly XmlNode Node;
            public readonly IEnumerable<StructureXmlItem> Children;

            
            /// <summary>
            /// Every node built here registers its guid in the shared set; a node without a guid
            /// adds Guid.Empty.
            /// </summary>
            private StructureXmlItem(XmlNode node, Guid guid, string name, IEnumerable<StructureXmlItem> children, HashSet<Guid> incomingGuids)
            {
                incomingGuids.Add(guid);
                this.Guid = guid;
                this.Name = name;
                this.Node = node;
                // ToList runs the lazy Select from CreateItem at this point, after the parent's
                // guid has been added, so the subtree is built and registered once instead of on
                // every enumeration of Children.
                this.Children = children.ToList();
            }

            /// <summary>
            /// Creates a fresh guid set; once the call returns, the set holds every guid found in
            /// the subtree.
            /// </summary>
            public static StructureXmlItem Create(XmlNode node, out HashSet<Guid> incomingGuids)
            {
                incomingGuids = new HashSet<Guid>();
                return CreateItem(node, incomingGuids);
            }

            private static StructureXmlItem CreateItem(XmlNode node, HashSet<Guid> incomingGuids)
            {
                Guid guid = Guid.Empty;
                string name;
                IEnumerable<StructureXmlItem> children;

                // Level elements keep their guid in a LevelInfo child and their name in a Name
                // attribute, while other elements carry guid and name attributes directly.
                if (node.Name == "Level")
                {
                    XmlNode structureLevelInfo = GetLevelInfo(node);
                    if (structureLevelInfo != null && structureLevelInfo.Attributes["guid"] != null)
                    {
                        guid = new Guid(structureLevelInfo.Attributes["guid"].Value);
                    }
                    name = node.Attributes["Name"].Value;
					// Only Item and Level children are taken, in document order.
					children = node.SelectNodes("Item|Level").Cast<XmlNode>().Select(child => CreateItem(child, incomingGuids));
				}
                else
                {
                    if (node.Attributes["guid"] != null)
                    {
                        guid = new Guid(node.Attributes["guid"].Value);
                    }
                    name = node.Attributes["name"].Value;
                    children = Enumerable.Empty<StructureXmlItem>();
                }

                return new StructureXmlItem(node, guid, name, children, incomingGuids);
            }

            public bool IsLevel()
            {
                return this.Node.Name == "Level";
            }

            public XmlNode GetLevelInfo()
            {
                return GetLevelInfo(this.Node);
            }

            private static XmlNode GetLevelInfo(XmlNode node)
            {
                return node.SelectSingleNode("LevelInfo");
            }

            
        }

		public static void ReadStructure(SDTStructurePart structure, IReferenceResolver resolver, XPathNavigator xPath, Jalnora.Common.Diagnostics.OutputMessages importMessages)
		{
			if (xPath.MoveToFirstChild())
			{
                // Indexing the whole old tree by guid lets a node that moved to another parent
                // still be matched; Add throws ArgumentException if two existing items share a
                // guid.
                IDictionary<Guid, ISDTStructureItem> allOldItems = new Dictionary<Guid, ISDTStructureItem>();
                foreach (ISDTStructureItem item in structure.Root.GetAllItems<ISDTStructureItem>())
                {
                    allOldItems.Add(item.ItemEntity.Guid, item);
                }

                // The old root children are copied before clearing so they can still be matched by
                // name.
                IList<IStructureItem> oldRootItems = structure.Root.Items.ToList();
                structure.Root.Items.Clear();
                do
                {
                    if (xPath.Name.Equals("Level"))
                    {
                        //Como não existe getNode a partir do navigator, foi utilizado o código abaixo para ler o subtree
                        XmlDocument subtreeDoc = new XmlDocument();
                        subtreeDoc.Load(xPath.ReadSubtree());
                        
                        XmlNode rootNode = subtreeDoc.SelectSingleNode("Level");
                        HashSet<Guid> incomingGuids;
                        StructureXmlItem incomingLevel = StructureXmlItem.Create(rootNode, out incomingGuids);
                        DeserializeSDTLevel(structure, structure.Root, incomingLevel, oldRootItems, allOldItems, incomingGuids, importMessages);
                        // Only the first Level element is read; any later siblings are ignored.
                        break;
                    }
                }
                while (xPath.MoveToNext());          
            }
		}

        /// <summary>
        /// Reads the Properties child of source onto the member, then marks the member's entity
        /// dirty when it is in import mode.
        /// </summary>
        private static void DeserializeSDTProperties(IStructureItem member, XmlNode source, Jalnora.Common.Diagnostics.OutputMessages importMessages)
        {
            Properties.Read(member, source, importMessages);

            if (member.Content is Jalnora.Udm.Framework.Entity && ((Jalnora.Udm.Framework.Entity)member.Content).Mode == Jalnora.Common.Mode.Import)
            {
                ((Jalnora.Udm.Framework.Entity)member.Content).Dirty = true;
            }
        }

        /// <summary>
        /// Picks the SDTItem for an incoming Item; items not chosen here or in GetLevel are not
        /// carried over into the rebuilt tree.
        /// </summary>
        private static SDTItem GetItem(SDTStructurePart part, StructureXmlItem incomingItem, IEnumerable<IStructureItem> oldItems, IDictionary<Guid, ISDTStructureItem> allOldItems, HashSet<Guid> incomingGuids)
        {
            SDTItem item;
            ISDTStructureItem oldItem;
            if (incomingItem.Guid != Guid.Empty && allOldItems.TryGetValue(incomingItem.Guid, out oldItem))
            {
                // If the guid belongs to a level rather than an item, the cast yields null and a
                // new item is built below.
                item = oldItem as SDTItem;
            }
            else
            {
                item = oldItems.OfType<SDTItem>().FirstOrDefault(oldItem2 => String.Equals(incomingItem.Name, oldItem2.Name));
                // Name matching is ordinal. Example: an old sibling "Code" with guid A, where the
                // XML's "Code" has no guid but another node carries A, is left for that node, and
                // "Code" is created new.
                if (item != null && incomingGuids.Contains(item.ItemEntity.Guid))
                {
                    // Reject and recreate already used entity
                    item = null;
                }
            }

            if (item == null)
            {
                if (incomingItem.Guid != Guid.Empty)
                {
                    // With nothing to reuse, an existing model entity with the incoming guid is
                    // copied into a fresh SDTItemEntity.
                    Jalnora.Udm.Framework.Entity itemEntity = part.Model.Objects.GetEntity(incomingItem.Guid);
                    if (itemEntity != null)
                    {
                        SDTItemEntity attEntity = new SDTItemEntity(part);
                        Jalnora.Udm.Framework.Entity.LoadFrom(attEntity, itemEntity);

                        item = new SDTItem(part, attEntity);
                    }
                }
                if (item == null)
                {
                    item = new SDTItem(part);
                }
            }
            else
            {
                // Reset the level properties.
                item.ItemEntity.Reset();
            }

            // The guid is overwritten only when the XML supplies one; otherwise a reused item
            // keeps its own guid.
            if (incomingItem.Guid != Guid.Empty)
            {
                item.ItemEntity.Guid = incomingItem.Guid;
            }

            item.Name = incomingItem.Name;
            return item;
        }

        /// <summary>
        /// Uses the same selection rules as GetItem, and also returns the chosen level's former
        /// children, which become the name-matching pool for its own children.
        /// </summary>
        private static SDTLevel GetLevel(SDTStructurePart part, StructureXmlItem incomingLevel, IEnumerable<IStructureItem> oldItems, IDictionary<Guid, ISDTStructureItem> allOldItems, HashSet<Guid> incomingGuids, out IList<IStructureItem> childItems)
        {
            SDTLevel level;
            ISDTStructureItem oldItem;
            if (incomingLevel.Guid != Guid.Empty && allOldItems.TryGetValue(incomingLevel.Guid, out oldItem))
            {
                level = oldItem as SDTLevel;
            }
            else
            {
                level = oldItems.OfType<SDTLevel>().FirstOrDefault(oldItem2 => String.Equals(incomingLevel.Name, oldItem2.Name));
                if (level != null && incomingGuids.Contains(level.ItemEntity.Guid))
                {
                    // Reject and recreate already used entity
                    level = null;
                }
            }

            if (level == null)
            {
                if (incomingLevel.Guid != Guid.Empty)
                {
                    Jalnora.Udm.Framework.Entity levelEntity = part.Model.Objects.GetEntity(incomingLevel.Guid);
                    if (levelEntity != null)
                    {
                        SDTLevelEntity levelEntity2 = new SDTLevelEntity(part);
                        Jalnora.Udm.Framework.Entity.LoadFrom(levelEntity2, levelEntity);

                        level = new SDTLevel(part, levelEntity2);
                    }
                }
                if (level == null)
                {
                    level = new SDTLevel(part);
                }

                // A new level has no old children, so its children can be matched only by guid.
                childItems = new IStructureItem[0];
            }
            else
            {
                // Children are copied before Clear so they stay available for matching.
                childItems = level.Items.ToList();
                // Reset the level properties.
                level.ItemEntity.Reset();
                level.Items.Clear();
            }

            return level;
        }



        /// <summary>
        /// Fills level from incomingLevel and recurses into child levels; children are appended in
        /// XML order, so the rebuilt order follows the XML.
        /// </summary>
        private static void DeserializeSDTLevel(SDTStructurePart part, SDTLevel level, StructureXmlItem incomingLevel, IList<IStructureItem> oldChildItems, IDictionary<Guid, ISDTStructureItem> allOldItems, HashSet<Guid> incomingGuids, Jalnora.Common.Diagnostics.OutputMessages importMessages)
        {
            if (incomingLevel.Guid != Guid.Empty)
            {
                level.ItemEntity.Guid = incomingLevel.Guid;
            }
            level.Name = incomingLevel.Name;

            // Level properties come from the LevelInfo child, while item properties are read from
            // the item's own node.
            DeserializeSDTProperties(level, incomingLevel.GetLevelInfo(), importMessages);

            foreach (StructureXmlItem incomingChildItem in incomingLevel.Children)
            {
                if (incomingChildItem.IsLevel())
                {
                    IList<IStructureItem> newOldChildItems;
                    // Each child level matches its own children against its former children, not
                    // against this level's pool.
                    SDTLevel childLevel = GetLevel(part, incomingChildItem, oldChildItems, allOldItems, incomingGuids, out newOldChildItems);
                    DeserializeSDTLevel(part, childLevel, incomingChildItem, newOldChildItems, allOldItems, incomingGuids, importMessages);
                    
                    // The child level is added only after its whole subtree has been built.
                    level.Items.Add(childLevel);
                }
                else
                {
                    SDTItem newChildItem = GetItem(part, incomingChildItem, oldChildItems, allOldItems, incomingGuids);
                    DeserializeSDTProperties(newChildItem, incomingChildItem.Node, importMessages);

                    level.Items.Add(newChildItem);
                }
            }

        }
	}
}
