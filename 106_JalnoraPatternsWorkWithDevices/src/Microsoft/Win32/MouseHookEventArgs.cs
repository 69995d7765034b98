using System;

namespace Microsoft.Win32
{
	/// <summary>
	/// The arguments of a mouse hook notification (MouseHookEventHandler).
	/// </summary>
	public class MouseHookEventArgs : EventArgs
	{
	}
}
