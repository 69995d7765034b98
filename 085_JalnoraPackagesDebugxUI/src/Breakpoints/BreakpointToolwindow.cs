/*
 * Tool window that mirrors the debug session's breakpoint collection in a checked list and writes
 * check changes back to the breakpoints. The constructor subscribes to every change event of
 * Session.Instance.Breakpoints, and Dispose removes the same handlers. Each event, from any
 * thread, leads to Fill, which rebuilds the whole list on the UI thread. Each row's Tag holds its
 * Breakpoint, which List_ItemChecked uses to set Enabled, and m_filling keeps that handler from
 * acting while Fill is adding rows.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Debugx.Common;
using Jalnora.Debugx.Common.Breakpoints;
using Jalnora.FrameworkDE;

namespace Jalnora.Packages.Debugx.UI.Breakpoints
{
	/// <summary>
	/// Lists the session's breakpoints (object, line); the check box enables or disables each one.
	/// The list follows the breakpoint collection's changes.
	/// </summary>
	[Guid("5E8B9D47-61C2-4F0A-9B3E-2C7D4A1F8E25")]
	public class BreakpointToolwindow : AbstractToolWindow
	{
		private ListView m_list;
		/// <summary>
		/// True only while Fill rebuilds the list; rows checked then reflect the breakpoints' state
		/// instead of changing it.
		/// </summary>
		private bool m_filling;

		public BreakpointToolwindow()
		{
			m_list = new ListView();
			m_list.Dock = DockStyle.Fill;
			m_list.View = View.Details;
			m_list.CheckBoxes = true;
			m_list.FullRowSelect = true;
			m_list.Columns.Add(Resources.Resources.Breakpoints, 240);
			m_list.Columns.Add("Line", 60);
			m_list.ItemChecked += new ItemCheckedEventHandler(List_ItemChecked);
			Controls.Add(m_list);
			Name = Resources.Resources.Breakpoints;

			Session.Instance.Breakpoints.BreakpointAdded += new BreakpointCollention.BreakpointAddedHandler(Breakpoint_Changed);
			Session.Instance.Breakpoints.BreakpointRemoved += new BreakpointCollention.BreakpointRemovedHandler(Breakpoint_Changed);
			Session.Instance.Breakpoints.BreakpointStateChange += new BreakpointCollention.BreakpointStateChangedHandler(Breakpoint_Changed);
			Session.Instance.Breakpoints.DataChanged += new EventHandler(Breakpoints_DataChanged);
			Fill();
		}

		public new static Guid Id
		{
			get { return typeof(BreakpointToolwindow).GUID; }
		}

		public override Icon Icon
		{
			get { return Resources.Resources.BPToolwindow; }
		}

		private void Breakpoint_Changed(Breakpoint bp)
		{
			Fill();
		}

		private void Breakpoints_DataChanged(object sender, EventArgs e)
		{
			Fill();
		}

		private void Fill()
		{
			// Events may arrive off the UI thread; BeginInvoke queues the same call on the
			// window's thread and returns at once, so the rebuild runs later.
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(Fill));
				return;
			}
			m_filling = true;
			try
			{
				m_list.Items.Clear();
				foreach (Breakpoint bp in Session.Instance.Breakpoints.All)
				{
					ListViewItem item = new ListViewItem(ObjectName(bp));
					item.SubItems.Add(bp.Line.ToString());
					item.Checked = bp.Enabled;
					item.Tag = bp;
					m_list.Items.Add(item);
				}
			}
			finally
			{
				m_filling = false;
			}
		}

		private static string ObjectName(Breakpoint bp)
		{
			// Shows the object's name from the current model. With no KB open, no current model,
			// or no object found, it falls back to the breakpoint's Object value as text.
			KBObject obj = UIServices.IsKBAvailable && UIServices.KB.CurrentModel != null ? UIServices.KB.CurrentModel.Objects.Get(bp.Object) : null;
			return obj != null ? obj.Name : bp.Object.ToString();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Session.Instance.Breakpoints.BreakpointAdded -= new BreakpointCollention.BreakpointAddedHandler(Breakpoint_Changed);
				Session.Instance.Breakpoints.BreakpointRemoved -= new BreakpointCollention.BreakpointRemovedHandler(Breakpoint_Changed);
				Session.Instance.Breakpoints.BreakpointStateChange -= new BreakpointCollention.BreakpointStateChangedHandler(Breakpoint_Changed);
				Session.Instance.Breakpoints.DataChanged -= new EventHandler(Breakpoints_DataChanged);
			}
			base.Dispose(disposing);
		}

		private void List_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			Breakpoint bp = e.Item.Tag as Breakpoint;
			if (!m_filling && bp != null)
				bp.Enabled = e.Item.Checked;
		}
	}
}
