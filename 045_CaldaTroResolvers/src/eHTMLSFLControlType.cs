namespace CaldaTro.Resolvers
{
	/// <summary>
	/// ControlType of a grid column: an edit box is Edit (2), a check box Check Box (3), as ControlType.
	/// </summary>
	internal enum eHTMLSFLControlType
	{
		Box = ControlType.Edit,
		CheckBox = ControlType.CheckBox,
	}
}
