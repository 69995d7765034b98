using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// A tab element of the layout: one page per tab item, titled with the item's caption and
	/// holding the item's table. The designer host is its control factory (pages it adds are made
	/// through it, so the designer knows them).
	/// </summary>
	[Designer(typeof(TableChildControlDesigner))]
	public class Tab : TabControl, ILayoutControl
	{
		IDesignerHost m_ControlFactory;

		public IDesignerHost ControlFactory
		{
			get { return m_ControlFactory; }
			set { m_ControlFactory = value; }
		}

		/// <summary>
		/// The page shows its tab item: its caption, with the element in its Tag.
		/// </summary>
		public static void LoadTabItem(TabPage page, PatternInstanceElement tabItem)
		{
			page.Tag = tabItem;
			page.Text = tabItem.Attributes.GetPropertyValue<string>("caption");
		}

		/// <summary>
		/// The page holds the tab item's table, filling it.
		/// </summary>
		public static void InitTab(TabPage page, Control table)
		{
			table.Dock = DockStyle.Fill;
			page.Controls.Add(table);
		}

		#region ILayoutControl Members
		public string CellChildName
		{
			get { return "tab"; }
		}

		public string CustomAttributeFromValue
		{
			get { return null; }
		}

		public void Initialize(PatternInstanceElement elem)
		{
		}

		public void LoadItem(PatternInstanceElement item)
		{
			Tag = item;
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
		}
		#endregion
	}
}
