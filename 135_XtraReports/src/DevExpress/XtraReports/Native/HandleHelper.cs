/*
 * Reads Control.Handle only so WinForms creates the window handle now.
 */
using System;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Native {
	public static class HandleHelper {
		public static void ForceCreateHandle(Control control) {
			IntPtr testValue = control.Handle;
		}
	}
}
