using System;
using System.Runtime.InteropServices;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// The window functions the layout editor's controls call.
	/// </summary>
	internal static class NativeMethods
	{
		/// <summary>
		/// Shows or hides a window's scroll bar (bar 0 horizontal, 1 vertical, 3 both).
		/// </summary>
		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool ShowScrollBar(IntPtr hWnd, int wBar, [MarshalAs(UnmanagedType.Bool)] bool bShow);
	}
}
