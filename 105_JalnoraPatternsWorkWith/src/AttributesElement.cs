using System;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The attributes of a grid, a tab or the fixed data (element "attributes", one "attribute"
	/// child each). Each added attribute takes this collection's Parent as its own, so Parent must
	/// be set before any Add.
	/// </summary>
	public class AttributesElement : BaseCollection<AttributeElement>
	{
		private IWorkWithInstanceElement m_Parent;

		public AttributesElement()
		{
			this.ItemAdded += new EventHandler<CollectionItemEventArgs<AttributeElement>>(Collection_ItemAdded);
		}

		public IWorkWithInstanceElement Parent
		{
			get { return m_Parent; }
			internal set
			{
				m_Parent = value;
				foreach (AttributeElement attribute in this)
				{
					attribute.Parent = value;
				}
			}
		}

		private void Collection_ItemAdded(object sender, CollectionItemEventArgs<AttributeElement> e)
		{
			if (this.Parent == null)
			{
				throw new PatternInstanceException("Parent of AttributesElement must be set before adding elements.");
			}
			e.Data.Parent = this.Parent;
		}

		public AttributeElement AddAttribute(Attribute attribute)
		{
			AttributeElement element = new AttributeElement(attribute);
			Add(element);
			return element;
		}

		internal void LoadFrom(PatternInstanceElement element)
		{
			Clear();
			foreach (PatternInstanceElement childElement in element.Children)
			{
				AttributeElement attribute = new AttributeElement();
				Add(attribute);
				attribute.LoadFrom(childElement);
			}
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			element.Initialize();
			foreach (AttributeElement attribute in this)
			{
				attribute.SaveTo(element.Children.AddNewElement("attribute"));
			}
		}

		internal AttributesElement CloneItems()
		{
			AttributesElement result = new AttributesElement();
			result.m_Parent = m_Parent;
			foreach (AttributeElement attribute in this)
			{
				result.Add((AttributeElement)attribute.Clone());
			}
			return result;
		}

		public override string ToString()
		{
			return "Attributes";
		}
	}
}
