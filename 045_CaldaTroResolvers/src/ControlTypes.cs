namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The stored ControlType codes of web attributes and grid columns, as the ControlType values
	/// resolvers list them (Combo Box 0, Radio Button 1, Edit 2, Check Box 3, Dynamic Combo Box 4,
	/// List Box 6, Dynamic List Box 7, Image 20).
	/// </summary>
	internal static class ControlTypes
	{
		public const int Combo = 0;
		public const int RadioButtons = 1;
		public const int Edit = 2;
		public const int EDIT = Edit;
		public const int CheckBox = 3;
		public const int DynamicCombo = 4;
		public const int ListBox = 6;
		public const int DynamicListBox = 7;
		public const int Image = 20;
	}
}
