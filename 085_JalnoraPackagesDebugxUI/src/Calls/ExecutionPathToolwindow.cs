/*
 * Tool window that lists ExecutionPath.Instance.Path as rows of object name and line. The
 * constructor hooks StackChanged and LineNumberChanged, both of which end in Fill, and Dispose
 * unhooks them. Fill clears the list and rebuilds it from the current path each time, first moving
 * itself to the UI thread when called from elsewhere.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Debugx.Common;
using Jalnora.FrameworkDE;

namespace Jalnora.Packages.Debugx.UI.Calls
{
	/// <summary>
	/// The session's call stack, newest call first: the object and the line it stands on. It
	/// follows the execution path's changes.
	/// </summary>
	[Guid("3C1F6A92-8D4E-4B57-A0E3-9F2B7C5D1E48")]
	public class ExecutionPathToolwindow : AbstractToolWindow
	{
		private ListView m_list;

		public ExecutionPathToolwindow()
		{
			m_list = new ListView();
			m_list.Dock = DockStyle.Fill;
			m_list.View = View.Details;
			m_list.FullRowSelect = true;
			m_list.Columns.Add(Resources.Resources.CallStack, 240);
			m_list.Columns.Add("Line", 60);
			Controls.Add(m_list);
			Name = Resources.Resources.CallStack;

			ExecutionPath.Instance.StackChanged += new ExecutionPath.StackChangedHandler(Fill);
			ExecutionPath.Instance.LineNumberChanged += new ExecutionPath.LineNumberChangedHandler(Path_LineNumberChanged);
			Fill();
		}

		public new static Guid Id
		{
			get { return typeof(ExecutionPathToolwindow).GUID; }
		}

		public override Icon Icon
		{
			get { return Resources.Resources.CallPathIcon; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ExecutionPath.Instance.StackChanged -= new ExecutionPath.StackChangedHandler(Fill);
				ExecutionPath.Instance.LineNumberChanged -= new ExecutionPath.LineNumberChangedHandler(Path_LineNumberChanged);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only the line changed, but the whole list is rebuilt; the line argument is not needed
		/// because Fill reads every point again.
		/// </summary>
		private void Path_LineNumberChanged(int line)
		{
			Fill();
		}

		private void Fill()
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(Fill));
				return;
			}
			m_list.Items.Clear();
			foreach (ExecutionPath.ExecPoint point in ExecutionPath.Instance.Path)
			{
				// Same fallback as the breakpoints window: without a KB, a current model or a
				// matching object, the row shows the point's Object value as text.
				KBObject obj = UIServices.IsKBAvailable && UIServices.KB.CurrentModel != null ? UIServices.KB.CurrentModel.Objects.Get(point.Object) : null;
				ListViewItem item = new ListViewItem(obj != null ? obj.Name : point.Object.ToString());
				item.SubItems.Add(point.Line.ToString());
				item.Tag = point;
				m_list.Items.Add(item);
			}
		}
	}
}
