using System;
using Jalnora.Common.Collections;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// Represents an element in the instance of type layoutActionGroups
	/// </summary>
	public class LayoutActionGroupsElement : BaseCollection<LayoutActionGroupElement>
	{
		protected string m_ElementName;
		private LayoutElement m_Parent;


		/// <summary>
		/// Initializes a new instance of the <see cref="LayoutActionGroupsElement"/> class.
		/// </summary>
		internal LayoutActionGroupsElement()
		{
			// Created only within this assembly. The owner must set Parent before adding any
			// group.
			Initialize();
		}

		/// <summary>
		/// Initializes the current object.
		/// </summary>
		private void Initialize()
		{
			m_ElementName = "<Unknown>";

			// Subscribes to its own ItemAdded so every group added is given a parent.
			this.ItemAdded += new EventHandler<CollectionItemEventArgs<LayoutActionGroupElement>>(Collection_ItemAdded);
		}

		/// <summary>
		/// Gets or sets the name of the element.
		/// </summary>
		internal string ElementName
		{
			get
			{
				return m_ElementName;
			}
			set
			{
				m_ElementName = value;
			}
		}

		/// <summary>
		/// Gets or sets the parent of this child object.
		/// </summary>
		/// <value>The parent.</value>
		public LayoutElement Parent
		{
			get
			{
				return m_Parent;
			}
			internal set
			{
				m_Parent = value;
			}
		}

		/// <summary>
		/// Event handler for item addition in the collection.
		/// Sets the parent object.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event data which contains the added item.</param>
		private void Collection_ItemAdded(object sender, CollectionItemEventArgs<LayoutActionGroupElement> e)
		{
			// Adding to a collection with no Parent throws, because there is nothing to assign to
			// the group.
			if (this.Parent == null)
			{
				throw new PatternInstanceException("Parent of LayoutActionGroupsElement must be set before adding elements.");
			}

			// Groups are parented to the owning LayoutElement, not to this collection.
			e.Data.Parent = this.Parent;
		}
		#region ToString

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
		/// </returns>
		public override string ToString ()
		{
			return "LayoutActionGroups";
		}
		#endregion
	}
}
