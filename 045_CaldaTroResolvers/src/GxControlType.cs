namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The values of an attribute's ControlType property (ATTControlTypeResolver's choices: 0 Combo Box,
	/// 1 Radio Button, 2 Edit, 3 Check Box, 6 List Box).
	/// </summary>
	internal enum GxControlType
	{
		ComboBox = 0,
		RadioBox = 1,
		Edit = 2,
		CheckBox = 3,
		ListBox = 6,
		Combo = ComboBox,
	}
}
