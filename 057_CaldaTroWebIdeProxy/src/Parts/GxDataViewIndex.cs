/*
 * Wraps one data view index. Name and IndexType are read from the index on every call. Platforms
 * and Members are wrapped once on first read by LoadPlatforms and LoadMembers, and the same lists
 * are returned after that.
 */
using System.Collections.Generic;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;

namespace CaldaTro.WebIdeProxy.Parts
{
	public class GxDataViewIndex
	{
		private DataViewIndex m_index;
        private List<GxDataViewIndexPlatform> m_platforms;
        private List<GxDVIndexMember> m_members;

		internal GxDataViewIndex(DataViewIndex idx)
		{
			m_index = idx;
		}
		public string IndexType
		{
			get { return m_index.IndexType.ToString(); }
		}
		public string Name
		{
			get { return m_index.Name; }
		}

        public List<GxDataViewIndexPlatform> Platforms
        {
            get
            {
                LoadPlatforms();
                return m_platforms;
            }
        }

        public List<GxDVIndexMember> Members
        {
            get
            {
                LoadMembers();
                return m_members;
            }
        }
        private void LoadPlatforms()
        {
            // The null check makes this run only once, so platforms added to the index later are
            // not picked up.
            if (m_platforms == null)
            {
                m_platforms = new List<GxDataViewIndexPlatform>();
                foreach (DataViewIndexesPlatform platform in m_index.Platforms)
                {
                    m_platforms.Add(new GxDataViewIndexPlatform(platform));
                }
            }
        }
        private void LoadMembers()
        {
            if (m_members == null)
            {
                m_members = new List<GxDVIndexMember>();
                // Members come from the index's structure rather than from the index itself.
                foreach (IndexMember member in m_index.DataViewIndexStructure.Members)
                {
                    m_members.Add(new GxDVIndexMember(member));
                }
            }
        }
	}
}
