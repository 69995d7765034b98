using Jalnora.Common.Helpers.Structure;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// A defined-by attribute of a data selector level.
	/// </summary>
	public class DataSelectorAttribute : LeafItem<Attribute>
	{
		public DataSelectorAttribute(DataSelectorLevel parent, Attribute attribute)
			: base(parent, attribute)
		{
		}

		public Attribute Attribute
		{
			get { return m_Content; }
		}

		public override string Name
		{
			get { return m_Content.Name; }
			set { m_Content.Name = value; }
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
