using System.Collections.Generic;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.Engine
{
	/// <summary>
	/// Reads and changes the order of an element's children; a child is told apart by its name
	/// and key value.
	/// </summary>
	internal static class ElementOrderHelper
	{
		/// <summary>
		/// The children of one element in order, as "name[key]" entries.
		/// </summary>
		internal sealed class Order
		{
			private readonly List<string> m_Entries;

			internal Order(List<string> entries)
			{
				m_Entries = entries;
			}

			internal IList<string> Entries
			{
				get { return m_Entries; }
			}

			public override bool Equals(object obj)
			{
				Order other = obj as Order;
				if (other == null || other.m_Entries.Count != m_Entries.Count)
					return false;
				for (int i = 0; i < m_Entries.Count; i++)
				{
					if (m_Entries[i] != other.m_Entries[i])
						return false;
				}
				return true;
			}

			public override int GetHashCode()
			{
				int hash = m_Entries.Count;
				foreach (string entry in m_Entries)
					hash = hash * 31 + entry.GetHashCode();
				return hash;
			}

			public override string ToString()
			{
				return string.Join(", ", m_Entries.ToArray());
			}
		}

		private static string EntryOf(PatternInstanceElement child)
		{
			return string.Format("{0}[{1}]", child.Name, child.KeyValueString);
		}

		internal static Order GetChildrenOrder(PatternInstanceElement element)
		{
			List<string> entries = new List<string>();
			foreach (PatternInstanceElement child in element.Children)
				entries.Add(EntryOf(child));
			return new Order(entries);
		}

		/// <summary>
		/// Moves the children of parent, which are in oldOrder, into newOrder; entries that parent
		/// lacks are skipped and children that newOrder lacks stay after the ordered ones.
		/// </summary>
		internal static void ChangeChildrenOrder(PatternInstanceElement parent, Order oldOrder, Order newOrder)
		{
			int position = 0;
			foreach (string entry in newOrder.Entries)
			{
				for (int i = position; i < parent.Children.Count; i++)
				{
					PatternInstanceElement child = parent.Children[i];
					if (EntryOf(child) == entry)
					{
						if (i != position)
							parent.Children.MoveElement(child, position);
						position++;
						break;
					}
				}
			}
		}
	}
}
