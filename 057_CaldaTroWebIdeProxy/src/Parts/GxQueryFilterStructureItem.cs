/*
 * Holds one node of a filter tree. A QueryElement becomes a GxQueryFilter, and anything else is
 * taken as a QueryFilterGroup and wrapped as a nested GxQueryFilterGroup. Only the matching
 * property is set and the other stays null; Type tells callers which one to read.
 */
using Jalnora.GXplorer.Common.Parts;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxQueryFilterStructureItem
    {
        private GxQueryFilter m_filter = null;
        private GxQueryFilterGroup m_filterGroup = null;
        private GxQueryFilterStructureItemType m_type = GxQueryFilterStructureItemType.Filter;

        #region Constructor
        internal GxQueryFilterStructureItem(object item)
        {
            if (item is QueryElement)
            {
                m_filter = new GxQueryFilter(item as QueryElement);
                m_type = GxQueryFilterStructureItemType.Filter;
            }
            else
            {
                m_filterGroup = new GxQueryFilterGroup(item as QueryFilterGroup);
                m_type = GxQueryFilterStructureItemType.FilterGroup;
            }
        }
        #endregion
        #region Methods
        public GxQueryFilter Filter
        {
            get { return m_filter; }
        }
        public GxQueryFilterGroup FilterGroup
        {
            get { return m_filterGroup; }
        }
        /// <summary>
        /// Returns the enum as its integer value. GxQueryFilterGroup compares this against 1 when
        /// it looks for filters.
        /// </summary>
        public int Type
        {
            get { return (int)m_type; }
        }
        
        #endregion
    }
}
