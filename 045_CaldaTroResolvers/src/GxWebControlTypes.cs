namespace CaldaTro.Resolvers
{
	/// <summary>
	/// ControlType of a form grid's controls: the attribute codes of ControlType where the names meet
	/// (Radio Button 1, Check Box 3, Image 20); Button takes the next number.
	/// </summary>
	internal enum GxWebControlTypes
	{
		RadioButton = ControlType.RadioButton,
		RadioGroup = ControlType.RadioButton,
		CheckBox = ControlType.CheckBox,
		Image = ControlType.Image,
		Button = ControlType.Image + 1,
	}
}
