using System;
using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// The window functions the layout editor's controls call, done through the control that owns the
	/// window (so they work wherever WinForms does).
	/// </summary>
	internal static class NativeMethods
	{
		/// <summary>
		/// Shows or hides a window's scroll bar (bar 0 horizontal, 1 vertical, 3 both); false when
		/// the window is no scrollable control.
		/// </summary>
		internal static bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow)
		{
			ScrollableControl control = Control.FromHandle(hWnd) as ScrollableControl;
			if (control == null)
				return false;

			if (wBar == 0 || wBar == 3)
				control.HorizontalScroll.Visible = bShow;
			if (wBar == 1 || wBar == 3)
				control.VerticalScroll.Visible = bShow;
			return true;
		}
	}
}
