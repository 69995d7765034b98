/*
 * A combo box tool that carries a command key and lets callers fill and read its value list. Each
 * list item is handed out wrapped in a ComboValue, which writes image and back colour onto that
 * item's own appearance. Clone and InitializeFrom keep the command key when the tool is copied.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinToolbars;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Controls;
using System.Linq;
using Jalnora.Architecture.UI.Framework.Options;
using Jalnora.Architecture.UI.Framework.Items;
using Jalnora.Architecture.UI.Framework;

namespace Jalnora.FrameworkDE
{
	public class ComboList : ComboBoxTool, IGxTool, IMenuItem, IComboItem
	{
		CommandKey m_CmdKey;

		public ComboList(string key, CommandKey cmdKey) : base(key)
		{
			m_CmdKey = cmdKey;
		}

		public CommandKey CommandKey
		{
			get { return m_CmdKey; }
		}

		public object Value
		{
			get { return base.Value; }
			set { base.Value = value; }
		}

		public string Options
		{
			set { /*Not supported*/ }
		}

		public void Clear()
		{
			// Removes only the list items.
			this.ValueList.ValueListItems.Clear();
		}

		public IComboValue Add(object dataValue, string displayText)
		{
			// The wrapper refers to the item that was just added, so setting Image or BackColor
			// through it styles that list entry.
			var item = this.ValueList.ValueListItems.Add(dataValue, displayText);
			return new ComboValue(item);
		}

		public IEnumerable<IComboValue> Values
		{
			// Builds new wrappers each time it is enumerated, and does so lazily. The wrappers
			// still refer to the live items, so writes through them affect the list.
			get { return this.ValueList.ValueListItems.Cast<Infragistics.Win.ValueListItem>().Select(item => new ComboValue(item)).Cast<IComboValue>(); }
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			ComboList tool = new ComboList(Key, CommandKey);
			tool.InitializeFrom(this, cloneNewInstance);
			return tool;
		}

		protected override void InitializeFrom(ToolBase sourceTool, bool cloneNewInstance)
		{
			ComboList src = sourceTool as ComboList;
			if (src != null)
			{
				// A source of another tool type leaves this instance's key unchanged.
				m_CmdKey = src.CommandKey;
			}
			base.InitializeFrom(sourceTool, cloneNewInstance);
		}

		private class ComboValue : IComboValue
		{
			private readonly Infragistics.Win.ValueListItem m_Item;

			public ComboValue(Infragistics.Win.ValueListItem item)
			{
				m_Item = item;
			}

			/// <summary>
			/// Creates an appearance the first time one is needed. This lets an item that had none
			/// still be given an image or colour.
			/// </summary>
			private Infragistics.Win.AppearanceBase Appearance
			{
				get
				{
					if (m_Item.Appearance == null)
					{
						m_Item.Appearance = new Infragistics.Win.Appearance();
					}
					return m_Item.Appearance;
				}
			}

			public System.Drawing.Icon Image
			{
				// The Icon is converted to a bitmap by the helper before it is stored as the
				// item's image.
				set { this.Appearance.Image = Common.Helpers.GDI.GdiHelper.ToBitmap(value); }
			}

			public System.Drawing.Color BackColor
			{
				set { this.Appearance.BackColor = value; }
			}

			public string Text
			{
				get { return m_Item.DisplayText; }
			}
		}
	}
}
