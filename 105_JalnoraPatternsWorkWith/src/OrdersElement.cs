using System;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The orders of a grid (element "orders"); each added order takes this collection's Parent.
	/// </summary>
	public class OrdersElement : BaseCollection<OrderElement>
	{
		private IWorkWithInstanceElement m_Parent;

		public OrdersElement()
		{
			this.ItemAdded += new EventHandler<CollectionItemEventArgs<OrderElement>>(Collection_ItemAdded);
		}

		public IWorkWithInstanceElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		private void Collection_ItemAdded(object sender, CollectionItemEventArgs<OrderElement> e)
		{
			if (this.Parent == null)
			{
				throw new PatternInstanceException("Parent of OrdersElement must be set before adding elements.");
			}
			e.Data.Parent = this.Parent;
		}

		internal void LoadFrom(PatternInstanceElement element)
		{
			Clear();
			foreach (PatternInstanceElement childElement in element.Children)
			{
				OrderElement order = new OrderElement();
				Add(order);
				order.LoadFrom(childElement);
			}
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			element.Initialize();
			foreach (OrderElement order in this)
			{
				order.SaveTo(element.Children.AddNewElement("order"));
			}
		}

		internal void CopyTo(OrdersElement target)
		{
			foreach (OrderElement order in this)
			{
				target.Add((OrderElement)order.Clone());
			}
		}

		public override string ToString()
		{
			return "Orders";
		}
	}
}
