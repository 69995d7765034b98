namespace CaldaTro.Resolvers
{
	/// <summary>
	/// A standalone form field's ControlType as the FORMSFC resolvers compare it: the attribute control
	/// codes (HTMLATT.ControlType_Enum: Combo Box 0, Radio 1, Edit 2, Check Box 3, Dynamic Combo 4,
	/// List Box 6, Dynamic List Box 7, Image 20).
	/// </summary>
	internal enum FieldDataSourceType
	{
		ComboBox = 0,
		Radio = 1,
		InputBox = 2,
		CheckBox = 3,
		DynamicInvisibleComboBox = 4,
		ListBox = 6,
		DynamicInvisibleListBox = 7,
		Image = 20,
	}
}
