using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using CaldaTro.Common.Parts.Form;

namespace Jalnora.WinEditor.DesignerControl
{
	/// <summary>
	/// The control that shows a form's design surface in the editor: the surface's view filling it,
	/// with the surface's designer host, menu command service, selection and options at hand.
	/// </summary>
	public class HostControl : UserControl, IMessageFilter
	{
		private readonly HostSurface m_Surface;
		private readonly FormType m_FormType;

		public HostControl(HostSurface hostSurface, FormType formType)
		{
			m_Surface = hostSurface;
			m_FormType = formType;

			Control view = (Control)m_Surface.View;
			view.Dock = DockStyle.Fill;
			Controls.Add(view);
			m_Surface.EnableUndo();
			Application.AddMessageFilter(this);
		}

		/// <summary>
		/// A right click released on the surface shows its context menu (the menu command service's), as the
		/// designers do on WM_CONTEXTMENU, which Mono's designers never get: they take the mouse messages themselves.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			const int WM_RBUTTONUP = 0x205;
			Control target = m.Msg == WM_RBUTTONUP ? Control.FromChildHandle(m.HWnd) : null;
			if (target != null && Contains(target))
				MenuService.ShowContextMenu(MenuCommands.SelectionMenu, Cursor.Position.X, Cursor.Position.Y);
			return false;
		}

		public HostSurface Services
		{
			get { return m_Surface; }
		}

		public FormType FormType
		{
			get { return m_FormType; }
		}

		public IDesignerHost DesignerHost
		{
			get { return m_Surface.DesignerHost; }
		}

		public IMenuCommandService MenuService
		{
			get { return (IMenuCommandService)m_Surface.GetService(typeof(IMenuCommandService)); }
		}

		public ISelectionService SelectionService
		{
			get { return (ISelectionService)m_Surface.GetService(typeof(ISelectionService)); }
		}

		/// <summary>
		/// The surface's root component (the control holding the form's canvas).
		/// </summary>
		public Control RootControl
		{
			get { return DesignerHost.RootComponent as Control; }
		}

		/// <summary>
		/// Runs a surface command by name ("undo", "redo").
		/// </summary>
		public void ExecuteCommand(string command)
		{
			HostUndoEngine undoEngine = m_Surface.UndoEngine;
			if (undoEngine == null)
				return;
			if (string.Equals(command, "undo", StringComparison.OrdinalIgnoreCase))
				undoEngine.Undo();
			else if (string.Equals(command, "redo", StringComparison.OrdinalIgnoreCase))
				undoEngine.Redo();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Application.RemoveMessageFilter(this);
				m_Surface.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
