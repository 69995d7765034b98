/*
 * Helpers for the editor: read a type's toolbox bitmap, switch a control's redraw off and on
 * again, and map a ControlType to a Windows Forms control type.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Design;


namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class Utils
	{
		#region dll imports

		const int WM_SETREDRAW = 11;

		[DllImport("user32", CharSet = CharSet.Auto)]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

		#endregion
		
		#region [funciones]

		/// <summary>
		/// Returns null when the type has no ToolboxBitmapAttribute, and also when the attribute's
		/// image is not a Bitmap, because of the as cast.
		/// </summary>
		public static Image GetImage(Type type)
		{
			System.Drawing.ToolboxBitmapAttribute tba = System.ComponentModel.TypeDescriptor.GetAttributes(type)[typeof(ToolboxBitmapAttribute)] as System.Drawing.ToolboxBitmapAttribute;
			if (tba != null)
				return tba.GetImage(type) as System.Drawing.Bitmap;
			else
				return null;
		}

		/// <summary>
		/// Sends WM_SETREDRAW with wParam 0 so the window stops repainting until ContinuePainting
		/// is called; the two calls must be paired. Reading Handle creates the window handle if it
		/// does not exist yet.
		/// </summary>
		public static void StopPainting(Control control)
		{
			SendMessage(control.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
		}

		public static void ContinuePainting(Control control)
		{
			// wParam 1 turns redraw back on, but that alone does not repaint anything, hence the
			// Invalidate and Update calls that follow.
			SendMessage(control.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
			//now that we can paint again, trigger the Paint event right away
			control.Invalidate(true);
			// Update paints the invalidated area at once instead of waiting for the message loop.
			control.Update();
		}

		/// <summary>
		/// ControlType values not listed below fall back to TextBox.
		/// </summary>
		public static Type TypeForImage(ControlType type)
		{
			switch (type)
			{
				case ControlType.Check: return typeof(CheckBox);
				case ControlType.Combo: return typeof(ComboBox);
				case ControlType.DateTimePicker: return typeof(DateTimePicker);
				case ControlType.Image: return typeof(PictureBox);
				case ControlType.Label: return typeof(Label);
				case ControlType.Prompt: return typeof(ContextMenuStrip);
				case ControlType.TextBox: return typeof(TextBox);
				case ControlType.TextArea: return typeof(DomainUpDown);
				default: return typeof(TextBox);
			}
		}
		#endregion
	}
}
