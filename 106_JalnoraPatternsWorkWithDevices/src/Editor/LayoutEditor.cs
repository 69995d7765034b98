using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// The layout editors' mouse hook: once installed, every mouse message of the application
	/// (before any control handles it) is told as MouseHook.
	/// </summary>
	public static class LayoutEditor
	{
		const int WM_MOUSEFIRST = 0x0200;
		const int WM_MOUSELAST = 0x020E;

		static MouseMessageFilter s_Filter;

		public static event MouseHookEventHandler MouseHook;

		public static void InstallMouseHook()
		{
			if (s_Filter != null)
				return;
			s_Filter = new MouseMessageFilter();
			Application.AddMessageFilter(s_Filter);
		}

		class MouseMessageFilter : IMessageFilter
		{
			public bool PreFilterMessage(ref Message m)
			{
				if (m.Msg >= WM_MOUSEFIRST && m.Msg <= WM_MOUSELAST && MouseHook != null)
					MouseHook(Control.FromHandle(m.HWnd), new MouseHookEventArgs());
				return false;
			}
		}
	}
}
