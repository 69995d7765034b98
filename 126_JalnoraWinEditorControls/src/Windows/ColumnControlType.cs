namespace Jalnora.WinEditor.Controls.Windows
{
	/// <summary>
	/// The control kinds a grid column's ControlType holds that the design grid draws as other
	/// than text (the runtime control codes: combo box, check box, dynamic combo box).
	/// </summary>
	public enum ColumnControlType
	{
		Combobox = 0,
		Checkbox = 3,
		Lookup = 4
	}
}
