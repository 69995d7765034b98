/*
 * Exposes user32's SendMessage with integer message parameters and an IntPtr result.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalnora.FrameworkDE
{
	internal static class NativeMethods
	{
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
	}
}
