using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// A condition of a data selector level, kept as its source text.
	/// </summary>
	public class DataSelectorCondition : LeafItem<DataSelectorConditionSource>
	{
		private string m_Name;

		public DataSelectorCondition(DataSelectorLevel parent, string source)
			: base(parent, new DataSelectorConditionSource(source))
		{
		}

		public DataSelectorStructurePart Structure
		{
			get { return ((DataSelectorLevel)Parent).Structure; }
		}

		public DataSelectorConditionSource Source
		{
			get { return m_Content; }
		}

		public override string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public override string ToString()
		{
			return m_Content.Source;
		}
	}
}
