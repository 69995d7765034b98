using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// The layout designer's root component: a scrolling control that holds the layout's main
	/// table. Its mouse events carry screen coordinates (the layout panel looks the controls up
	/// from the screen point); the context menu is asked with a right button release, and a
	/// change of the selected page of any tab control in the layout is told as
	/// TabSelectionChanged.
	/// </summary>
	public class RootForm : UserControl
	{
		ILayoutTable m_MainTable;

		public new event MouseEventHandler ContextMenu;
		public new event MouseEventHandler MouseMove;
		public new event MouseEventHandler MouseUp;
		public new event MouseEventHandler DoubleClick;
		public event EventHandler TabSelectionChanged;

		public RootForm()
		{
			this.AutoScroll = true;
			this.BackColor = Color.White;
		}

		public ILayoutTable MainTable
		{
			get { return m_MainTable; }
			set
			{
				if (m_MainTable != null)
					this.Controls.Remove((Control)m_MainTable);
				m_MainTable = value;
				if (m_MainTable != null)
					this.Controls.Add((Control)m_MainTable);
			}
		}

		MouseEventArgs ToScreen(MouseEventArgs e)
		{
			Point pt = PointToScreen(e.Location);
			return new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (MouseMove != null)
				MouseMove(this, ToScreen(e));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (MouseUp != null)
				MouseUp(this, ToScreen(e));
			if (e.Button == MouseButtons.Right && ContextMenu != null)
				ContextMenu(this, ToScreen(e));
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (DoubleClick != null)
				DoubleClick(this, ToScreen(e));
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			WatchTabs(e.Control);
		}

		void WatchTabs(Control control)
		{
			TabControl tabs = control as TabControl;
			if (tabs != null)
				tabs.SelectedIndexChanged += Tabs_SelectedIndexChanged;
			control.ControlAdded += Child_ControlAdded;
			foreach (Control child in control.Controls)
				WatchTabs(child);
		}

		void Child_ControlAdded(object sender, ControlEventArgs e)
		{
			WatchTabs(e.Control);
		}

		void Tabs_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (TabSelectionChanged != null)
				TabSelectionChanged(sender, e);
		}
	}
}
