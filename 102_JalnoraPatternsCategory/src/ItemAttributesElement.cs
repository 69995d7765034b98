/*
 * An ordered collection of AttributeElement entries that gives each added item the collection's
 * own Parent, so items can reach the owning CategoryInstance.
 */
using System;

using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.Category
{
	
	public class ItemAttributesElement : BaseCollection<AttributeElement>
	{
		protected string m_ElementName;
		private CategoryInstance m_Parent;

		#region Constructors

		internal ItemAttributesElement()
		{
			Initialize();
		}
		private void Initialize()
		{
			m_ElementName = "<Unknown>";
			// Additions reported through ItemAdded go to Collection_ItemAdded.
			ItemAdded += new EventHandler<CollectionItemEventArgs<AttributeElement>>(Collection_ItemAdded);
		}
		internal string ElementName{ get { return m_ElementName; } set { m_ElementName = value; } }

		public CategoryInstance Parent 
		{
			get { return m_Parent; } 
			internal set { m_Parent = value; }
		}

		#endregion

		void Collection_ItemAdded(object sender, CollectionItemEventArgs<AttributeElement> e)
		{
			// Throws if the collection has no Parent yet; CategoryInstance.Initialize sets it
			// right after creating the collection.
			if(Parent == null)
				throw new PatternInstanceException("Parent of ItemAttributesElement must be set before adding elements.");
			e.Data.Parent = Parent;
		}

		public AttributeElement FindAttribute(CaldaTro.Common.Objects.Attribute attribute)
		{
			return Find(
				delegate(AttributeElement itemAttributeItem)
				{
					// Compares with ==, which may trigger each item's lazy attribute lookup.
					return (itemAttributeItem.Attribute == attribute);
				}
				);
		}
		#region ToString
		public override string ToString()
		{
			return "Item Attributes";
		}
		#endregion
	}
}
