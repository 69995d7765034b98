/*
 * Keeps the orders of one grid, and adding an order sets its Parent to that grid, so this
 * collection's Parent must be assigned before any order is added.
 */
using System;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// The orders of a grid ("orders" element of GridData): each order added gets the grid as Parent.
	/// </summary>
	public class OrdersElement : BaseCollection<OrderElement>
	{
		protected string m_ElementName;
		private GridDataElement m_Parent;

		internal OrdersElement()
		{
			m_ElementName = "<Unknown>";
			ItemAdded += new EventHandler<CollectionItemEventArgs<OrderElement>>(Collection_ItemAdded);
		}

		internal string ElementName
		{
			get { return m_ElementName; }
			set { m_ElementName = value; }
		}

		public GridDataElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		void Collection_ItemAdded(object sender, CollectionItemEventArgs<OrderElement> e)
		{
			// Without a grid the added order could not reach its instance, so an exception is
			// thrown instead.
			if (Parent == null)
				throw new PatternInstanceException("Parent of OrdersElement must be set before adding elements.");

			e.Data.Parent = Parent;
		}

		public override string ToString()
		{
			return "Orders";
		}
	}
}
