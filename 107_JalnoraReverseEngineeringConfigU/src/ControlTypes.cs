namespace Jalnora.ReverseEngineering.Config
{
	/// <summary>
	/// What a BrowseableEdit shows: an edit box, a combo box or a check box. The other names are
	/// the ones the pages set for those same three (an edit, a text or password box, a path with
	/// its browse button; a combo or combo list).
	/// </summary>
	public enum ControlTypes
	{
		EditBox,
		ComboBox,
		CheckBox,
		Edit = EditBox,
		TextBox = EditBox,
		TextBoxPassword = EditBox,
		PathControl = EditBox,
		Combo = ComboBox,
		ComboList = ComboBox
	}
}
