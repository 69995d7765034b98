using System;
using System.Windows.Forms;

namespace Jalnora.Packages.Debugx.UI
{
	internal static class NativeMethods
	{
		/// <summary>
		/// Brings the window of the handle to the front and gives it the focus; false when the handle
		/// is no form of this program.
		/// </summary>
		internal static bool SetForegroundWindow(IntPtr hWnd)
		{
			Form form = Control.FromHandle(hWnd) as Form;
			if (form == null)
				return false;
			form.Activate();
			return true;
		}
	}
}
