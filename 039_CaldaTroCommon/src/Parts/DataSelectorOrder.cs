using System.Collections.Generic;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// An order of a data selector level: its ordered items and the condition under which it
	/// applies, if any.
	/// </summary>
	public class DataSelectorOrder
	{
		private readonly List<DataSelectorOrderedItem> m_OrderedItems;

		public DataSelectorOrder(IEnumerable<DataSelectorOrderedItem> orderedItems)
		{
			m_OrderedItems = new List<DataSelectorOrderedItem>(orderedItems);
		}

		public IList<DataSelectorOrderedItem> OrderedItems
		{
			get { return m_OrderedItems; }
		}

		public string ConditionSource { get; set; }

		/// <summary>
		/// The order as written in a data selector: "A, (B)", followed by " when " and the
		/// condition when there is one.
		/// </summary>
		public override string ToString()
		{
			List<string> items = new List<string>();
			foreach (DataSelectorOrderedItem item in m_OrderedItems)
				items.Add(item.ToString());

			string text = string.Join(", ", items.ToArray());
			if (!string.IsNullOrEmpty(ConditionSource))
				text += " when " + ConditionSource;
			return text;
		}
	}
}
