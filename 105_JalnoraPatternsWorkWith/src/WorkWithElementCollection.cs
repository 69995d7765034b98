using System;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// A collection of the instance's elements held by one element (its attributes, orders or
	/// parameters), read from and written to one pattern element with a child per item. Each
	/// added item takes this collection's Parent as its own, so Parent must be set before any Add.
	/// </summary>
	public abstract class WorkWithElementCollection<TElement> : BaseCollection<TElement> where TElement : WorkWithElement, new()
	{
		private IWorkWithInstanceElement m_Parent;

		protected WorkWithElementCollection()
		{
			this.ItemAdded += new EventHandler<CollectionItemEventArgs<TElement>>(Collection_ItemAdded);
		}

		public IWorkWithInstanceElement Parent
		{
			get { return m_Parent; }
			internal set
			{
				m_Parent = value;
				foreach (TElement item in this)
				{
					item.Parent = value;
				}
			}
		}

		/// <summary>
		/// The name of each item's child element ("attribute", "order", "parameter").
		/// </summary>
		protected abstract string ChildName { get; }

		private void Collection_ItemAdded(object sender, CollectionItemEventArgs<TElement> e)
		{
			if (this.Parent == null)
			{
				throw new PatternInstanceException(string.Format("Parent of {0} must be set before adding elements.", GetType().Name));
			}
			e.Data.Parent = this.Parent;
		}

		internal void LoadFrom(PatternInstanceElement element)
		{
			Clear();
			foreach (PatternInstanceElement childElement in element.Children)
			{
				TElement item = new TElement();
				Add(item);
				item.LoadFrom(childElement);
			}
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			element.Initialize();
			foreach (TElement item in this)
			{
				item.SaveTo(element.Children.AddNewElement(ChildName));
			}
		}

		/// <summary>
		/// Adds a copy of each item to the target.
		/// </summary>
		internal void CopyTo(WorkWithElementCollection<TElement> target)
		{
			foreach (TElement item in this)
			{
				target.Add((TElement)item.Clone());
			}
		}
	}
}
