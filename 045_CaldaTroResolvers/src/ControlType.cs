namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The stored codes of a control's ControlType property as the attribute, grid column and form
	/// resolvers compare them. The attribute codes are those of HTMLATT.ControlType_Enum (Combo Box 0,
	/// Radio Button 1, Edit 2, Check Box 3, Dynamic Combo Box 4, List Box 6, Dynamic List Box 7,
	/// Image 20); the layout control kinds that follow take the next numbers in declaration order.
	/// </summary>
	internal enum ControlType
	{
		ComboBox = 0,
		Combo = ComboBox,
		COMBO_BOX = ComboBox,
		RadioButton = 1,
		Radio = RadioButton,
		RADIO_BUTTON = RadioButton,
		Edit = 2,
		EDIT = Edit,
		CheckBox = 3,
		CHECK_BOX = CheckBox,
		DynamicCombo = 4,
		DYNAMIC_COMBO_BOX = DynamicCombo,
		ListBox = 6,
		Listbox = ListBox,
		LIST_BOX = ListBox,
		DynamicListbox = 7,
		DYNAMIC_LIST_BOX = DynamicListbox,
		Image = 20,
		IMAGE = Image,
		Subfile,
		Table,
		Group,
		Basic,
		Html,
		Programmable,
		Text,
	}
}
