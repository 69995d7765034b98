using System;
using System.Runtime.InteropServices;

namespace Jalnora.FrameworkDE.WebUtils.BrowserCustomization
{
	/// <summary>
	/// The COM command target of an HTML document, through which InteropHelper runs the browser's
	/// Find, View Source and Options commands.
	/// </summary>
	[ComImport]
	[Guid("B722BCCB-4E68-101B-A2BC-00AA00404770")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOleCommandTarget
	{
		[PreserveSig]
		int QueryStatus(ref Guid pguidCmdGroup, uint cCmds, IntPtr prgCmds, IntPtr pCmdText);

		[PreserveSig]
		int Exec(ref Guid pguidCmdGroup, uint nCmdID, uint nCmdexecopt, ref object pvaIn, ref object pvaOut);
	}
}
