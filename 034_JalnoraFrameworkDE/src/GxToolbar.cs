/*
 * Presents an Infragistics UltraToolbar as a menu list whose entries are themselves menu list
 * items, and lets the toolbar act as such an item. InsertItem turns each item into a ButtonTool
 * keyed by the item's Key and registers it with the MenuManager. It stores the item in the tool's
 * Tag, so the shared static click handler can route clicks back to the item's OnClick. The tool
 * count is capped at maxItems by dropping the oldest tool, and Items yields the stored items.
 */
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework;

namespace Jalnora.FrameworkDE
{
	public class GxToolbar : BaseMenuListAppearance, IMenuList, IMenuListItem
	{
		readonly UltraToolbar toolbar;
		readonly MenuManager manager;
		/// <summary>
		/// When the tool count equals this value, the tool at position 0 is removed before a new
		/// one is added.
		/// </summary>
		readonly int maxItems;

		public GxToolbar(UltraToolbar toolbar, MenuManager manager, int maxItems)
			: base(() => toolbar.Tools)
		{
			this.toolbar = toolbar;
			this.manager = manager;
			this.maxItems = maxItems;
		}

		public string Key
		{
			get { return toolbar.Key; }
		}

		public object Tag
		{
			get { return toolbar.Tag; }
			set { toolbar.Tag = value; }
		}

		public string Text
		{
			get { return toolbar.Text; }
		}

		public bool Enabled
		{
			// The toolbar as an item is always enabled, and the setter ignores its value.
			get { return true; }
			set { }
		}

		public Image Image
		{
			get { return null; }
		}

		public bool IsFirstInGroup
		{
			get { return false; }
		}

		public void OnClick()
		{
		}

		public void Clear()
		{
			toolbar.Tools.Clear();
		}

		public void AddItem(IMenuListItem toolbarItem)
		{
			InsertItem(toolbarItem, null, null);
		}

		public void AddItem(IMenuListItem toolbarItem, IAppearance appearance)
		{
			InsertItem(toolbarItem, appearance, null);
		}

		public void InsertItem(IMenuListItem toolbarItem, string insertBefore)
		{
			InsertItem(toolbarItem, null, insertBefore);
		}

		public void InsertItem(IMenuListItem toolbarItem, IAppearance appearance, string insertBefore)
		{
			// An item whose key already exists is ignored entirely, and visibility is left as it
			// was.
			if (!toolbar.Tools.Exists(toolbarItem.Key))
			{
				toolbar.Visible = true;

				// For example, with maxItems 5 and five tools present, the first tool is removed,
				// so the count stays at 5 after the insert.
				if (maxItems == toolbar.Tools.Count)
				{
					toolbar.Tools.RemoveAt(0);
				}

				Infragistics.Win.UltraWinToolbars.ButtonTool tool = new Infragistics.Win.UltraWinToolbars.ButtonTool(toolbarItem.Key);

				tool.ToolClick += tool_ToolClick;
				manager.AddToToolManager(tool);

				// tool_ToolClick reads this Tag to find the item to notify.
				tool.SharedProps.Tag = toolbarItem;
				tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;

				Infragistics.Win.Appearance appCaption = BuildAppearance(appearance);
				// An image from the appearance wins, and the item's image only fills in when the
				// appearance has none.
				if (appCaption.Image == null && toolbarItem.Image != null)
				{
					appCaption.Image = toolbarItem.Image;
				}

				// A string in the appearance's Tag overrides the caption, otherwise the item's
				// Text is used.
				string caption = appCaption.Tag as string;
				caption = caption ?? toolbarItem.Text;

				tool.SharedProps.Caption = caption;
				tool.SharedProps.Enabled = toolbarItem.Enabled;
				tool.SharedProps.AppearancesSmall.Appearance = appCaption;

				// The index stays -1 when insertBefore is null, empty or not found, and the tool
				// is then appended at the end.
				int index = -1;
				if (!string.IsNullOrEmpty(insertBefore))
				{
					index = toolbar.Tools.IndexOf(insertBefore);
				}

				// InsertTool migth fail as it uses the UltraToolbarsManager.Items collection which 
				// is not synchronized with the toolbar tool, but they show the same on tool view.
				if (index >= 0)
				{
					toolbar.Tools.InsertTool(index, tool.Key);
				}
				else
				{
					toolbar.Tools.AddTool(tool.Key);
				}

				// We set the IsFirstInGroup after the addition to the control because otherwhise it throws an
				// exception with the message 'should not be set until parent "Infragistics.Win.UltraWinToolbars.ToolbarsCollection" has been set'.
				toolbar.Tools[toolbarItem.Key].InstanceProps.IsFirstInGroup = toolbarItem.IsFirstInGroup;
			}
		}

		/// <summary>
		/// One static handler serves every tool, and a tool whose Tag is not an IMenuListItem is
		/// ignored.
		/// </summary>
		static void tool_ToolClick(object sender, ToolClickEventArgs e)
		{
			IMenuListItem menuListItem = e.Tool.SharedProps.Tag as IMenuListItem;
			if (menuListItem != null)
			{
				menuListItem.OnClick();
			}
		}

		public void RemoveItem(string key)
		{
			int index = toolbar.Tools.IndexOf(key);
			// IndexOf gives a negative value for an unknown key, so removing a missing key does
			// nothing.
			if (0 <= index && index < toolbar.Tools.Count)
			{
				toolbar.Tools.RemoveAt(index);
			}
		}

		public bool Visible
		{
			get { return toolbar.Visible; }
			set { toolbar.Visible = value; }
		}

		public IEnumerable Items
		{
			get
			{
				using (ToolEnumerator iterator = toolbar.Tools.GetEnumerator())
				{
					while (iterator.MoveNext())
					{
						ToolBase tool = iterator.Current;
						// Consumers can receive both IMenuListItem objects and raw ToolBase
						// objects from this sequence.
						if (tool.SharedProps.Tag is IMenuListItem)
						{
							yield return tool.SharedProps.Tag;
						}
						else
						{
							yield return tool;
						}
					}
				}
			}
		}

		private Infragistics.Win.Appearance BuildAppearance(IAppearance sourceApp)
		{
			// A null appearance falls back to the base class's m_app.
			if (sourceApp == null)
			{
				sourceApp = base.m_app;
			}
			Appearance wrapper = new Appearance(sourceApp);
			return wrapper.InternalAppearance;
		}

	}
}
