namespace Jalnora.FrameworkDE.Controls
{
	/// <summary>
	/// The status bar's information panels, in order; each value indexes its own panel.
	/// </summary>
	internal enum PanelType
	{
		RowInfo,
		ColumnInfo,
		CharacterInfo,
		Count
	}
}
