/*
 * Wraps SDT levels and their items in proxy objects. A GxSDTLevel builds one GxSDTStructureItem
 * per child of its level, and each structure item wraps either a GxSDTMember or a nested
 * GxSDTLevel, so wrapping a level eagerly wraps the whole subtree below it. Name, key, full name
 * and properties on a structure item are forwarded to whichever of the two it holds. Adding a
 * member writes to the underlying level and then rebuilds the wrapper list, so wrapper instances
 * read earlier from Items are replaced.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Parts;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.WebIdeProxy.TypeConverter;
using Jalnora.Common.Helpers.Types;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxSDTLevel
    {
        CaldaTro.Common.Parts.SDT.SDTLevel m_level;
        /// <summary>
        /// One wrapper per child of m_level, refilled by LoadItems; the list object itself is kept,
        /// so a reference taken from Items sees the new contents.
        /// </summary>
        List<GxSDTStructureItem> m_items = new List<GxSDTStructureItem>();
        GxPropertiesObject m_properties;

        internal GxSDTLevel(CaldaTro.Common.Parts.SDT.SDTLevel level)
        {
            m_level = level;
            // Wrapping at construction recurses through nested levels, because each level child
            // builds its own GxSDTLevel.
            LoadItems();
        }

        public GxSDTLevel()
        {
        }

        internal CaldaTro.Common.Parts.SDT.SDTLevel InnerLevel { get { return m_level; } }

        void LoadItems()
        {
            // Clearing first keeps wrappers from being duplicated when this runs again after
            // AddMember.
            m_items.Clear();
            foreach (Common.Parts.SDT.ISDTStructureItem item in m_level.Items)
            {
                m_items.Add(new GxSDTStructureItem(item));
            }
        }

        public string Name
        {
            get
            {
                return m_level.Name;
            }
            set
            {
                m_level.Name = value;
            }
        }

        public string FullName
        {
            get
            {
                return m_level.FullName;
            }
        }

        /// <summary>
        /// Depth-first walk that yields a nested level's descendants before the level item itself.
        /// For a level holding member A and sublevel L with member B, the order is A, B, L.
        /// </summary>
        internal IEnumerable<GxSDTStructureItem> GetAll()
        {
            foreach (GxSDTStructureItem item in m_items)
            {
                if (item.ItemType == GxSDTStructureItemType.Level)
                {
                    foreach (GxSDTStructureItem sub in item.Level.GetAll())
                    {
                        yield return sub;
                    }
                }
                yield return item;
            }
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name; with repeated names the first match wins,
        /// and null is returned when nothing matches.
        /// </summary>
        private GxSDTStructureItem GetItem(string name)
        {
            foreach (GxSDTStructureItem item in m_items)
            {
                if (item.Name == name)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// New members are added with the CHARACTER type. The wrapper list is rebuilt so that the
        /// new item is included, then the item is looked up by name, so with duplicate names an
        /// earlier item may be returned.
        /// </summary>
        public GxSDTStructureItem AddMember(string name)
        {
            m_level.AddItem(name, CaldaTro.Common.eDBType.CHARACTER);
            LoadItems();
            return GetItem(name);
        }

        public List<GxSDTStructureItem> Items { get { return m_items; } }

        public GxPropertiesObject Properties
        {
            get
            {
                if (m_properties == null)
                {
                    // Cached after the first read and created with the "SDTLEVEL" category.
                    m_properties = new GxPropertiesObject(m_level, "SDTLEVEL");
                }
                return m_properties;
            }
        }

        /// <summary>
        /// Searches only direct children, not nested levels, comparing keys with GxEntityKey's ==
        /// operator; returns null if no child matches.
        /// </summary>
        public GxSDTStructureItem GetItem(GxEntityKey key)
        {
            foreach (GxSDTStructureItem item in Items)
            {
                if (item.Key == key)
                {
                    return item;
                }
            }
            return null;
        }

        public GxEntityKey Key
        {
            get { return new GxEntityKey(m_level.ItemEntity.Key); }
        }

        public string CollectionItemName
        {
            get { return m_level.CollectionItemName; }
        }

        public string Description
        {
            get { return m_level.Description; }
        }

        public bool IsCollection
        {
            get { return m_level.IsCollection; }
            set { m_level.IsCollection = value; }
        }
    }

    public class GxSDTStructureItem
    {
        /// <summary>
        /// Defaults to Item, but each constructor sets it explicitly; it decides whether m_item or
        /// m_level is used.
        /// </summary>
        GxSDTStructureItemType m_type = GxSDTStructureItemType.Item;
        internal GxSDTStructureItemType ItemType
        {
            get { return m_type; }
        }
        GxSDTMember m_item;
        GxSDTLevel m_level;

        internal readonly ISDTStructureItem InnerItem;

        internal GxSDTStructureItem(GxSDTMember member)
        {
            m_type = GxSDTStructureItemType.Item;
            m_item = member;
            InnerItem = m_item.InnerItem;
        }
        internal GxSDTStructureItem(GxSDTLevel level)
        {
            m_type = GxSDTStructureItemType.Level;
            m_level = level;
            InnerItem = m_level.InnerLevel;
        }
        internal GxSDTStructureItem(ISDTStructureItem item)
        {
            // Anything that is not an SDTItem is cast to SDTLevel and wrapped as a level.
            if (item is CaldaTro.Common.Parts.SDT.SDTItem)
            {
                m_item = new GxSDTMember(item as CaldaTro.Common.Parts.SDT.SDTItem);
                m_type = GxSDTStructureItemType.Item;
            }
            else
            {
                m_level = new GxSDTLevel(item as CaldaTro.Common.Parts.SDT.SDTLevel);
                m_type = GxSDTStructureItemType.Level;
            }
            InnerItem = item;
        }

        public GxPropertiesObject Properties
        {
            get
            {
                // Forwards according to m_type: a level item uses the nested level's properties
                // and a member item uses the member's.
                return (m_type == GxSDTStructureItemType.Level) ? Level.Properties : Member.Properties;
            }
        }

        public GxEntityKey Key
        {
            get { return (m_type == GxSDTStructureItemType.Level) ? Level.Key : Member.Key; }
        }

        public string Name
        {
            get { return (m_type == GxSDTStructureItemType.Level) ? Level.Name : Member.Name; }
        }

        public string FullName
        {
            get { return (m_type == GxSDTStructureItemType.Level) ? Level.FullName : Member.FullName; }
        }

        public GxSDTMember Member
        {
            get { return m_item; }
        }

        public GxSDTLevel Level
        {
            get { return m_level; }
        }

        public int Type { get { return (int)m_type; } }

        public bool TryParseType(GxKBModel model, string expression)
        {
            // Type parsing applies only to members; calling it on a level item throws.
            if (ItemType != GxSDTStructureItemType.Item)
            {
                throw new NotImplementedException("SDTLevel invalid use of TryParseDataType function");
            }
            return Member.TryParseType(model, expression);
        }
    }
}
