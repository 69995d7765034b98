using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	/// <summary>
	/// Descriptor for a toolbox categories.
	/// </summary>
	public class CategoryDescriptor2 : CategoryDescriptor, ICategoryDescriptor2, System.Collections.IEnumerable
	{
		/// <summary>
		/// Both flags are fixed at construction and have no setters.
		/// </summary>
		private bool m_Expanded;
		private bool m_ItemsSorted;
		
		public CategoryDescriptor2(string name, bool expanded, bool itemsSorted) :
            base(name)
		{
            m_Expanded = expanded;
            m_ItemsSorted = itemsSorted;
		}

		public bool Expanded
		{
            get { return m_Expanded; }
		}

		public bool ItemsSorted
		{
            get { return m_ItemsSorted; }
        }

		// Lets a toolbox category be written with a collection initializer (074's BpmnEditor).
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return Items.GetEnumerator();
		}
	}
}
