namespace Jalnora.Packages.Debugx.UI.Watch
{
	/// <summary>
	/// The watch window's property grid.
	/// </summary>
	public class PropertyGridEx : VisualHint.SmartPropertyGrid.PropertyGrid
	{
	}
}
