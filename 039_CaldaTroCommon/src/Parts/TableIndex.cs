using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// One index of a table's indexes part. The index tells the part when it changes, so the part
	/// is saved again; bUsed marks the indexes an import kept, so RemoveUnusedIndexes drops the
	/// others.
	/// </summary>
	[KmwElement(Name = "TableIndex")]
	public class TableIndex
	{
		private readonly TableIndexesPart m_TableIndexesPart;
		private readonly Index m_Index;
		internal bool bUsed;

		public TableIndex(TableIndexesPart tableIndexesPart, Index index, bool used)
		{
			m_TableIndexesPart = tableIndexesPart;
			m_Index = index;
			bUsed = used;

			if (m_Index != null && m_TableIndexesPart != null)
			{
				if (m_TableIndexesPart.Table != null)
					m_Index.Table = m_TableIndexesPart.Table;
				m_Index.NotifyDirty(m_TableIndexesPart);
			}
		}

		public TableIndexesPart TableIndexesPart
		{
			get { return m_TableIndexesPart; }
		}

		public Table Table
		{
			get { return m_TableIndexesPart.Table; }
		}

		[KmwElement(Name = "Index")]
		public Index Index
		{
			get { return m_Index; }
		}

		public bool Validate(OutputMessages output)
		{
			return m_Index.Validate(output);
		}
	}
}
