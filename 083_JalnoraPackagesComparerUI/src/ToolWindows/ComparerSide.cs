/*
 * Describes one side of a comparison as a list of items plus the index of the default one. The
 * single-object constructors wrap the object in a one-item list with default index 0.
 */
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Packages.Comparer.UI.ToolWindows
{
	public class ComparerSide
	{
		public ComparerSide(KBObject obj) : this(obj, null) 
		{
		}
		
		public ComparerSide(KBObject obj, string displayText) : this(new ComparerItem[] { new ComparerItem(obj, displayText)}, 0)
		{
		}

		public ComparerSide(IList<IComparerItem> items, int defaultIndex)
		{
			Items = items;
			DefaultIndex = defaultIndex;
		}

		public IList<IComparerItem> Items { get; private set; }
		public int DefaultIndex { get; private set; }
		/// <summary>
		/// Null when the default item is not a ComparerItem, and Key is then null too.
		/// </summary>
		public ComparerItem DefaultItem { get { return Items[DefaultIndex] as ComparerItem; } }
		public EntityKey Key { get { return DefaultItem == null ? null : DefaultItem.Object.Key; } }
	}
}
