/*
 * Wraps a filter group as a list of items, where each item holds either one filter or a nested
 * group; nesting is built recursively through GxQueryFilterStructureItem. Additions and deletions
 * change the underlying group first and are then mirrored in Items. The two stay in step only
 * while every change goes through this class.
 */
using System;
using System.Collections.Generic;
using Jalnora.GXplorer.Common.Parts;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxQueryFilterGroup
    {
        private QueryFilterGroup m_filterGroup;
        private List<GxQueryFilterStructureItem> m_items = new List<GxQueryFilterStructureItem>();

        #region Constructor
        internal GxQueryFilterGroup(QueryFilterGroup filterGroup)
        {
            m_filterGroup = filterGroup;
            // Items lists direct filters first and child groups after them, however they are
            // ordered inside the group.
            foreach (QueryElement filter in m_filterGroup.OtherFiltersChilds)
            {
                m_items.Add(new GxQueryFilterStructureItem(filter));
            }
            foreach (QueryFilterGroup fg in m_filterGroup.FilterGroupChilds)
            {
                m_items.Add(new GxQueryFilterStructureItem(fg));
            }
        }

        public GxQueryFilterGroup()
        { 
        }
        #endregion
        #region Methods
        public string Operator
        {
            get { return m_filterGroup.OperatorDescription; }
        }

        public List<GxQueryFilterStructureItem> Items
        {
            get { return m_items; }
        }

        public GxQueryFilterStructureItem NewQueryFilter()
        {
            QueryElement queryelement = m_filterGroup.NewFilter();
            GxQueryFilterStructureItem newitem = new GxQueryFilterStructureItem(queryelement);
            m_items.Add(newitem);
            return newitem;
        }

        public GxQueryFilterStructureItem NewQueryFilterGroup()
        {
            QueryFilterGroup queryfiltergroup = m_filterGroup.NewFilterGroup();
            GxQueryFilterStructureItem newitem = new GxQueryFilterStructureItem(queryfiltergroup);
            m_items.Add(newitem);
            return newitem;
        }


        /// <summary>
        /// Removes the filter from the group by formula text. It then drops the first wrapper whose
        /// Type is 1 and whose filter formula matches; a second wrapper with the same formula stays
        /// in Items.
        /// </summary>
        public void DeleteQueryFilter(string structure)
        {
            m_filterGroup.RemoveFilter(structure);
            foreach (GxQueryFilterStructureItem filter in Items)
            {
                if (filter.Type == 1 && filter.Filter.Structure == structure)
                {
                    Items.Remove(filter);
                    // Leaving the loop right after Remove stops the enumeration from continuing
                    // over the modified list.
                    break;
                }
            }
        }

        public void DeleteAllQueryFilters()
        {
            m_filterGroup.RemoveAllFilters();
            // Clears every wrapper, including the ones for nested groups.
            Items.Clear();
        }
        #endregion

    }
}
