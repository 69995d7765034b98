/*
 * Holds a named order and its list of attribute items, each parented to the order by
 * AddOrderAttribute or by Clone. LoadFrom clears the list and reads the name and every child;
 * SaveTo writes them back in list order.
 */
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// An order a grid can be sorted by (element "order"): its name and the attributes it sorts by.
	/// </summary>
	public class OrderElement : WorkWithElement
	{
		private string m_Name;
		private readonly BaseCollection<OrderAttributeElement> m_Attributes = new BaseCollection<OrderAttributeElement>();

		public OrderElement()
		{
		}

		public OrderElement(string name)
		{
			m_Name = name;
		}

		protected override string ElementType { get { return "Order"; } }

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public IBaseCollection<OrderAttributeElement> Attributes
		{
			get { return m_Attributes; }
		}

		public OrderAttributeElement AddOrderAttribute()
		{
			OrderAttributeElement orderAttribute = new OrderAttributeElement();
			orderAttribute.Parent = this;
			m_Attributes.Add(orderAttribute);
			return orderAttribute;
		}

		internal override void LoadFrom(PatternInstanceElement element)
		{
			m_Attributes.Clear();
			BeginLoad(element);
			m_Name = element.Attributes.GetPropertyValue<string>("name");
			foreach (PatternInstanceElement childElement in element.Children)
			{
				// Every child element is read as an order attribute whatever its name, so any
				// other kind of child would also become an order attribute.
				AddOrderAttribute().LoadFrom(childElement);
			}
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			// The name is passed as non-default, so it has no default state to keep.
			SaveAttribute(element, "name", m_Name, false);
			foreach (OrderAttributeElement orderAttribute in m_Attributes)
			{
				// Each attribute goes into a new child named "attribute"; LoadFrom reads all
				// children back in the same order.
				orderAttribute.SaveTo(element.Children.AddNewElement("attribute"));
			}
			EndSave(element);
		}

		public override IWorkWithInstanceElement Clone()
		{
			OrderElement result = new OrderElement(m_Name);
			foreach (OrderAttributeElement orderAttribute in m_Attributes)
			{
				// Each cloned attribute is re-parented to the new order, so it no longer points
				// back at the source order.
				OrderAttributeElement copy = (OrderAttributeElement)orderAttribute.Clone();
				copy.Parent = result;
				result.m_Attributes.Add(copy);
			}
			return result;
		}

		public override string ToString()
		{
			return m_Name;
		}
	}
}
