namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// The side of the main window a tool window docks to.
	/// </summary>
	public enum ToolWindowDockLocation
	{
		Left,
		Right,
		Top,
		Bottom
	}
}
