/*
 * Serves the toolbox to a Windows Forms design surface: items sit in lists keyed by category name,
 * and one selected item waits to be placed until the surface calls SelectedToolboxItemUsed.
 * Dropped data goes through DeserializeToolboxItem. It accepts a ToolboxItem, a data object
 * holding one under the ToolboxItem type (the form SerializeToolboxItem writes), or any format a
 * registered creator handles. Every overload taking an IDesignerHost ignores it, so all hosts
 * share one set of items, creators and selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using ToolboxItem = System.Drawing.Design.ToolboxItem;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// The layout designer's toolbox service (the design surface asks it for the item being
	/// dropped and the one selected): items dragged from the IDE's toolbox come as a data object
	/// holding the ToolboxItem; items added here are kept by category; the selected item is the
	/// one the toolbox sets, cleared once used.
	/// </summary>
	public class ToolboxService : IToolboxService
	{
		/// <summary>
		/// A null category anywhere in the class is stored and looked up under this key, so null
		/// and the empty string name the same list.
		/// </summary>
		const string DefaultCategory = "";

		readonly Dictionary<string, List<ToolboxItem>> m_Items = new Dictionary<string, List<ToolboxItem>>();
		/// <summary>
		/// One creator per clipboard format; registering a format again replaces its callback.
		/// </summary>
		readonly Dictionary<string, ToolboxItemCreatorCallback> m_Creators = new Dictionary<string, ToolboxItemCreatorCallback>();
		ToolboxItem m_Selected;
		string m_SelectedCategory = DefaultCategory;

		public CategoryNameCollection CategoryNames
		{
			// A snapshot of the keys, so later additions don't change a collection already handed
			// out; a category whose items were all removed still appears.
			get { return new CategoryNameCollection(new List<string>(m_Items.Keys).ToArray()); }
		}

		public string SelectedCategory
		{
			get { return m_SelectedCategory; }
			set { m_SelectedCategory = value; }
		}

		public void AddCreator(ToolboxItemCreatorCallback creator, string format)
		{
			m_Creators[format] = creator;
		}

		public void AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host)
		{
			AddCreator(creator, format);
		}

		public void AddLinkedToolboxItem(ToolboxItem toolboxItem, IDesignerHost host)
		{
			AddToolboxItem(toolboxItem);
		}

		public void AddLinkedToolboxItem(ToolboxItem toolboxItem, string category, IDesignerHost host)
		{
			AddToolboxItem(toolboxItem, category);
		}

		public void AddToolboxItem(ToolboxItem toolboxItem)
		{
			// Items added without a category go to the current SelectedCategory; if that was set
			// to null, they fall back to the default key.
			AddToolboxItem(toolboxItem, m_SelectedCategory);
		}

		public void AddToolboxItem(ToolboxItem toolboxItem, string category)
		{
			List<ToolboxItem> items;
			// The list is created the first time a category receives an item; adding the same item
			// twice keeps both entries.
			if (!m_Items.TryGetValue(category ?? DefaultCategory, out items))
				m_Items[category ?? DefaultCategory] = items = new List<ToolboxItem>();
			items.Add(toolboxItem);
		}

		public ToolboxItem DeserializeToolboxItem(object serializedObject)
		{
			return DeserializeToolboxItem(serializedObject, null);
		}

		public ToolboxItem DeserializeToolboxItem(object serializedObject, IDesignerHost host)
		{
			ToolboxItem item = serializedObject as ToolboxItem;
			if (item != null)
				return item;
			IDataObject data = serializedObject as IDataObject;
			// Anything that is neither a ToolboxItem nor an IDataObject, null included, is not
			// supported.
			if (data == null)
				return null;
			item = data.GetData(typeof(ToolboxItem)) as ToolboxItem;
			if (item != null)
				return item;
			// The first creator whose format the data holds builds the item; creators are tried in
			// the dictionary's enumeration order.
			foreach (KeyValuePair<string, ToolboxItemCreatorCallback> creator in m_Creators)
			{
				if (data.GetDataPresent(creator.Key))
					return creator.Value(data, creator.Key);
			}
			return null;
		}

		public ToolboxItem GetSelectedToolboxItem()
		{
			return m_Selected;
		}

		public ToolboxItem GetSelectedToolboxItem(IDesignerHost host)
		{
			return m_Selected;
		}

		public ToolboxItemCollection GetToolboxItems()
		{
			List<ToolboxItem> all = new List<ToolboxItem>();
			foreach (List<ToolboxItem> items in m_Items.Values)
				all.AddRange(items);
			return new ToolboxItemCollection(all.ToArray());
		}

		public ToolboxItemCollection GetToolboxItems(IDesignerHost host)
		{
			return GetToolboxItems();
		}

		public ToolboxItemCollection GetToolboxItems(string category)
		{
			List<ToolboxItem> items;
			if (!m_Items.TryGetValue(category ?? DefaultCategory, out items))
				items = new List<ToolboxItem>();
			return new ToolboxItemCollection(items.ToArray());
		}

		public ToolboxItemCollection GetToolboxItems(string category, IDesignerHost host)
		{
			return GetToolboxItems(category);
		}

		public bool IsSupported(object serializedObject, IDesignerHost host)
		{
			return IsToolboxItem(serializedObject);
		}

		public bool IsSupported(object serializedObject, ICollection filterAttributes)
		{
			return IsToolboxItem(serializedObject);
		}

		public bool IsToolboxItem(object serializedObject)
		{
			// Support is tested by a full deserialization, so a creator callback runs even when
			// only a yes or no is needed.
			return DeserializeToolboxItem(serializedObject) != null;
		}

		public bool IsToolboxItem(object serializedObject, IDesignerHost host)
		{
			return IsToolboxItem(serializedObject);
		}

		public void Refresh()
		{
		}

		public void RemoveCreator(string format)
		{
			m_Creators.Remove(format);
		}

		public void RemoveCreator(string format, IDesignerHost host)
		{
			RemoveCreator(format);
		}

		public void RemoveToolboxItem(ToolboxItem toolboxItem)
		{
			// Removes the first matching entry from every category; emptied lists stay as keys.
			foreach (List<ToolboxItem> items in m_Items.Values)
				items.Remove(toolboxItem);
		}

		public void RemoveToolboxItem(ToolboxItem toolboxItem, string category)
		{
			List<ToolboxItem> items;
			if (m_Items.TryGetValue(category ?? DefaultCategory, out items))
				items.Remove(toolboxItem);
		}

		public void SelectedToolboxItemUsed()
		{
			m_Selected = null;
		}

		public object SerializeToolboxItem(ToolboxItem toolboxItem)
		{
			DataObject data = new DataObject();
			// Stored under the ToolboxItem type, which is the lookup DeserializeToolboxItem tries
			// first on a data object, so the two round-trip.
			data.SetData(typeof(ToolboxItem), toolboxItem);
			return data;
		}

		public bool SetCursor()
		{
			// With nothing selected it returns false and leaves the cursor alone; otherwise it
			// shows the cross cursor for placing the item.
			if (m_Selected == null)
				return false;
			Cursor.Current = Cursors.Cross;
			return true;
		}

		public void SetSelectedToolboxItem(ToolboxItem toolboxItem)
		{
			m_Selected = toolboxItem;
		}
	}
}
