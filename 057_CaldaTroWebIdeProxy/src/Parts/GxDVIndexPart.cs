/*
 * Wraps a data view indexes part and lists its indexes as GxDataViewIndex objects, built from the
 * part on the first read of Indexes and reused after that.
 */
using System.Collections.Generic;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using Jalnora.Common.Collections;

namespace CaldaTro.WebIdeProxy.Parts
{
	public class GxDVIndexPart : GxKBObjectPart
	{
		private DataViewIndexesPart m_part;
        private List<GxDataViewIndex> m_indexes;

		internal GxDVIndexPart(DataViewIndexesPart part) : base(part)
		{
			m_part = part;
		}
		public List<GxDataViewIndex> Indexes
		{
			get
			{
                LoadIndexes();
                return m_indexes;
			}
		}

        private void LoadIndexes()
        {
            // Runs only once, so indexes added to the part afterwards are not picked up.
            if (m_indexes == null)
            {
                m_indexes = new List<GxDataViewIndex>();
                foreach (DataViewIndex index in m_part.Indexes)
                {
                    m_indexes.Add(new GxDataViewIndex(index));
                }
            }
        }

		public override GxEntityKey OwnerKey
		{
			get
			{
				return base.OwnerKey;
			}
		}
	}
}
