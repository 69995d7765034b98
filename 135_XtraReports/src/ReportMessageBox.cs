/*
 * Reports an error in one of two ways. When PSNativeMethods.AspIsRunning is false it shows an
 * exclamation message box with an OK button. When it is true it throws the exception instead.
 * Overloads without an exception first wrap the text in a new Exception. The look-and-feel
 * overloads all pass a null owner to the five-argument form unless they are given one.
 */
using DevExpress.LookAndFeel;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;

static class ReportMessageBox {
	public static void ShowException(IWin32Window owner, string text, string caption) {
		// The exception is built here even though it is only used when AspIsRunning is true.
		ShowException(new Exception(text), owner, text, caption);
	}
	public static void ShowException(Exception e, IWin32Window owner, string text, string caption) {
		if(!PSNativeMethods.AspIsRunning) {
			XtraMessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		} else {
			throw e;
		}
	}
	public static void ShowException(UserLookAndFeel lookAndFeel, string text, string caption) {
		// The cast to IWin32Window selects the five-argument overload for the null argument.
		ShowException(new Exception(text), lookAndFeel, (IWin32Window)null, text, caption);
	}
	public static void ShowException(Exception e, UserLookAndFeel lookAndFeel, string text, string caption) {
		ShowException(e, lookAndFeel, (IWin32Window)null, text, caption);
	}
	public static void ShowException(Exception e, UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption) {
		if(!PSNativeMethods.AspIsRunning) {
			XtraMessageBox.Show(lookAndFeel, owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		} else {
			throw e;
		}
	}
}
