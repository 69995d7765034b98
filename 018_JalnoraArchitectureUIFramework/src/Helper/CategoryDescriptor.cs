/*
 * Holds a named toolbox category: a Guid identity, a display name and a growing list of
 * IToolboxItem entries. Items are appended with Add and read back through Items.
 */
using System;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	/// <summary>
	/// Descriptor for a toolbox categories.
	/// </summary>
	public class CategoryDescriptor : ICategoryDescriptor
	{
		private readonly Guid id;
		private readonly string name;
		private readonly System.Collections.ArrayList items;
		public CategoryDescriptor(string name)
		{
			this.id = Guid.NewGuid();
			this.name = name;
			this.items = new System.Collections.ArrayList();
		}
		public CategoryDescriptor(CategoryDescriptor other, bool sameId)
		{
			// With sameId false the copy gets a fresh Guid. The new list holds the same item
			// references, so a later Add on either descriptor does not show up in the other.
			this.id = sameId ? other.id : Guid.NewGuid();
			this.name = other.name;
			this.items = new System.Collections.ArrayList();
			this.items.AddRange(other.items);
		}

		/// <summary>
		/// Adds the tool to this category.
		/// </summary>
		public void Add(IToolboxItem item)
		{
			items.Add(item);
		}

		public Guid Id
		{
			get { return id; }
		}
		public string Name
		{
			get { return name; }
		}
		public IToolboxItem[] Items
		{
			get
			{
				// Builds a new typed array on each read, so callers can't change the stored list
				// through it.
				return (IToolboxItem[])items.ToArray(typeof(IToolboxItem));
			}
		}
	}
}
