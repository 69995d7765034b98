namespace Jalnora.FrameworkDE.Controls
{
	/// <summary>
	/// The IDE's property grid as the pattern's modal tree editor shows it (the smart property grid;
	/// 085's watch window has its own the same way).
	/// </summary>
	public class PropertyGridEx : VisualHint.SmartPropertyGrid.PropertyGrid
	{
	}
}
