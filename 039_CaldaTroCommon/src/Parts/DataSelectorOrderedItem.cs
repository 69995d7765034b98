using Attribute = CaldaTro.Common.Objects.Attribute;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// One item of a data selector order: an attribute (or a variable) and its direction.
	/// </summary>
	public class DataSelectorOrderedItem
	{
		private readonly object m_OrderedItem;
		private readonly eDataSelectorOrderType m_Type;

		public DataSelectorOrderedItem(Attribute attribute, eDataSelectorOrderType type)
		{
			m_OrderedItem = attribute;
			m_Type = type;
		}

		public object OrderedItem
		{
			get { return m_OrderedItem; }
		}

		public eDataSelectorOrderType Type
		{
			get { return m_Type; }
		}

		/// <summary>
		/// The item as an order writes it: its name, in parentheses when descending.
		/// </summary>
		public override string ToString()
		{
			string name;
			Attribute attribute = m_OrderedItem as Attribute;
			if (attribute != null)
				name = attribute.Name;
			else
			{
				Variable variable = m_OrderedItem as Variable;
				name = variable != null ? "&" + variable.Name : string.Empty;
			}
			return m_Type == eDataSelectorOrderType.Descending ? "(" + name + ")" : name;
		}
	}
}
