using System;
using System.Runtime.InteropServices;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing;

namespace Jalnora.Common.Controls.Properties
{
	/// <summary>
	/// An implementation of <see cref="IWindowsFormsEditorService"/> that allows the
	/// <see cref="PropertyEditor"/> to provide editing services.
	/// </summary>
	internal class EditorService : IServiceProvider, IWindowsFormsEditorService
	{
		/// <summary>
		/// The 'owning' editor.
		/// </summary>
		protected PropertyEditor m_editor;
		/// <summary>
		/// One form is created on first use and reused for every drop-down.
		/// </summary>
		private DropDownForm m_dropDownForm = null;
		/// <summary>
		/// Set while closing, so a re-entrant CloseDropDown call returns at once.
		/// </summary>
		private bool m_closingDropDown = false;

		/// <summary>
		/// Create a new <see cref="EditorService"/> instance for  a <see cref="PropertyEditor"/>.
		/// </summary>
		/// <param name="editor">The owing editor.</param>
		public EditorService(PropertyEditor editor)
		{
			// The editor must be parented before DropDownControl runs, since positioning uses
			// m_editor.Parent.
			m_editor = editor;
		}

		/// <summary>
		/// Pinvoke import for handling control during modal dialogs.
		/// </summary>
		/// <param name="nCount"></param>
		/// <param name="pHandles"></param>
		/// <param name="bWaitAll"></param>
		/// <param name="dwMilliseconds"></param>
		/// <param name="dwWakeMask"></param>
		/// <returns></returns>
		[ DllImport( "user32.dll", EntryPoint="MsgWaitForMultipleObjects" )]
		public static extern int MsgWaitForMultipleObjects(int nCount, int pHandles, bool bWaitAll, int dwMilliseconds, int dwWakeMask);

		/// <summary>
		/// Returns the <see cref="EditorService"/> instance.
		/// </summary>
		/// <param name="serviceType">Type of service required.</param>
		/// <returns><see cref="EditorService"/> instance.</returns>
		public object GetService(Type serviceType) 
		{ 
			// Only this one service is offered; every other type gets null.
			if (serviceType == typeof(IWindowsFormsEditorService)) 
			{
				return this;
			}
			return null; 
		}
	
		/// <summary>
		/// Show a <see cref="Control"/> as a drop down control appropriately positioned and sized
		/// in relation to the property editor.
		/// </summary>
		/// <param name="ctl">The <see cref="Control"/> to show.</param>
		public void DropDownControl(System.Windows.Forms.Control ctl) 
		{
			if (m_dropDownForm == null)
			{
				m_dropDownForm = new DropDownForm(this);
			}
			// hide the form while setting the control as a child
			m_dropDownForm.Visible = false;
			// set the control and reparent before messing with sizes.
			m_dropDownForm.Component = ctl;

			Rectangle bounds = m_editor.Bounds;
			Size size = m_dropDownForm.Size;
			// Aligns the form's right edge with the editor's and places it 1 px below. For
			// example, Right 300, Bottom 40 and width 200 give (100, 41) in parent coordinates.
			Point point = new Point(bounds.Right - size.Width, bounds.Bottom + 1 );
			
			// switch to parent coordinates (if we are not at the desktop level 
			// to convert screen coordinates into parent coordinates)
			point = m_editor.Parent.PointToScreen( point );
			
			Rectangle screen = Screen.FromControl( m_editor ).WorkingArea;
			// Clamps to the working area. If the form is wider than the screen, Min wins and the
			// left edge may pass screen.X.
			point.X = Math.Min( screen.Right - size.Width, Math.Max( screen.X, point.X ) );
			
			// if not enough space below the control, put cell above
			if ( ( size.Height + point.Y + m_editor.m_textBox.Height ) > screen.Bottom  )
			{
				// Flips above the editor. For example, screen Y 841 (editor bottom 840), height
				// 150 and editor height 20 give 670, so the form ends at 820, the editor's top.
				point.Y = point.Y - size.Height - bounds.Height - 1;
			}
			// update the location for the window
			m_dropDownForm.SetBounds( point.X, point.Y, size.Width, size.Height );
			m_dropDownForm.Visible = true;

			// then focus on the dropdown control.
			ctl.Focus();

			// Required Below if the editor is a form sometimes when you hit enter in a text box it 
			// fires the cancel/ok button of the dropdown form
			m_editor.SelectTextBox();

			// wait until the window goes away
			while (m_dropDownForm.Visible) 
			{
				// Blocks the caller until CloseDropDown or HideForm hides the form. DoEvents runs
				// other handlers meanwhile, including ones that re-enter this service.
				Application.DoEvents();
				// Returns after at most 250 ms, so Visible is rechecked at least that often.
				MsgWaitForMultipleObjects(0, 0, true, 250, 0x00FF);
			}
		}

		/// <summary>
		/// Hides the form containing the control currently being edited
		/// with the <see cref="PropertyEditor"/>.
		/// </summary>
		public void HideForm()
		{
			if (m_dropDownForm != null && m_dropDownForm.Visible ) 
			{
				// hide the form
				m_dropDownForm.Visible = false;
			}

		}

		/// <summary>
		/// Closes any open drop down forms.
		/// </summary>
		public virtual void CloseDropDown() 
		{
			// guard against multiple entry
			if (m_closingDropDown)
			{
				return;
			}
			try 
			{
				m_closingDropDown = true;
				if (m_dropDownForm != null && m_dropDownForm.Visible) 
				{
					// need to set the dropdown control to null otherwise
					// we run into parenting issues, since disposing the parent
					// kills the control
					m_dropDownForm.Component = null;
					// hide the form
					m_dropDownForm.Visible = false;
					// then give  focus back to our textbox
					if (m_editor.m_textBox.Visible )
					{
						// Focus is given only to a visible text box; a hidden control cannot take
						// it.
						m_editor.m_textBox.Focus();
					}
				}
			}
			finally
			{
				m_closingDropDown = false;
			}
		}

		/// <summary>
		/// Show a dialog from the <see cref="Control"/>.
		/// </summary>
		/// <param name="dialog">Form to show as a dialog.</param>
		/// <returns>DialogResult from the show.</returns>
		public DialogResult ShowDialog(Form dialog) 
		{
			// The editor is the owner, so the dialog stays in front of it while modal.
			dialog.ShowDialog(m_editor);
			return dialog.DialogResult;
		}

		/// <summary>
		/// Updates the Drop Down Form for any system color changes.
		/// </summary>
		public void SystemColorsChanged() 
		{
			if (m_dropDownForm != null) 
			{
				m_dropDownForm.SystemColorChanged();
			}
		}
	}
}
