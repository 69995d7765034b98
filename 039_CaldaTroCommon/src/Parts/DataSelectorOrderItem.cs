using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// An order of a data selector level, as an item of the level.
	/// </summary>
	public class DataSelectorOrderItem : LeafItem<DataSelectorOrder>
	{
		public DataSelectorOrderItem(DataSelectorLevel parent, DataSelectorOrder order)
			: base(parent, order)
		{
		}

		public DataSelectorStructurePart Structure
		{
			get { return ((DataSelectorLevel)Parent).Structure; }
		}

		public DataSelectorOrder Order
		{
			get { return m_Content; }
		}

		public override string Name
		{
			get { return m_Content.ToString(); }
			set { }
		}

		public override string ToString()
		{
			return m_Content.ToString();
		}
	}
}
