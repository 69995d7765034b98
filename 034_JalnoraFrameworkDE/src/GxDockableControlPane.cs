using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The pane of a tool window in the main window's dock manager; its key is the tool window's Id.
	/// </summary>
	public class GxDockableControlPane : DockableControlPane
	{
		public GxDockableControlPane(string key, string text, Control control)
			: base(key, text, control)
		{
		}
	}
}
