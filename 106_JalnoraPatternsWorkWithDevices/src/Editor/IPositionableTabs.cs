namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Allow changing the tab the editor is displaying
	/// </summary>
	public interface IPositionableTabs
	{
		/// <summary>
		/// Getting or setting this switches the tab the editor displays.
		/// </summary>
		TabPosition SelectedTab { get; set; }
	}
}
