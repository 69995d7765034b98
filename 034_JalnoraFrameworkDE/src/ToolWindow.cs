/*
 * Dockable pane type that adds nothing beyond the base pane's parameterless constructor.
 */
using Infragistics.Win.UltraWinDock;

namespace Jalnora.FrameworkDE
{
	public class ToolWindow : DockableControlPane
	{
		public ToolWindow()
			: base()
		{
		}
	}
}
