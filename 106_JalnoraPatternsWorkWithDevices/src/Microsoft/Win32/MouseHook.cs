/*
 * Declares the event handler signature used for mouse hook events.
 */
using System.Windows.Forms;

namespace Microsoft.Win32
{
	public delegate void MouseHookEventHandler(object sender, MouseHookEventArgs e);
}
