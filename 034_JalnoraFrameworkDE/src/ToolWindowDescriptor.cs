/*
 * Pairs a tool window with the dock location in the main window where it should appear, plus a
 * visibility flag. All three values can be changed after construction.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Packages;

namespace Jalnora.FrameworkDE
{
	public class ToolWindowDescriptor
	{
		private IToolWindow toolWindow;
		private MdiMainWindow.ToolDockedLocation location;
		/// <summary>
		/// Visible starts as true, so a new descriptor counts as shown until it is set otherwise.
		/// </summary>
		private bool visible = true;

		public ToolWindowDescriptor(IToolWindow toolWindow, MdiMainWindow.ToolDockedLocation location)
		{
			this.toolWindow = toolWindow;
			this.location = location;
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}

		public IToolWindow Window
		{
			get { return toolWindow; }
			set { toolWindow = value; }
		}

		public MdiMainWindow.ToolDockedLocation Location
		{
			get { return location; }
			set { location = value; }
		}
	}
}
