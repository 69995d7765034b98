namespace CaldaTro.Common.Controls
{
	/// <summary>
	/// The control kinds the form control resolvers compare ControlType with: the attribute codes
	/// of CaldaTro.Resolvers.ControlType where the names meet (Radio Button 1, Image 20); the others
	/// take the next numbers in declaration order.
	/// </summary>
	internal static class ControlFactory
	{
		internal enum eControlType
		{
			RadioButton = 1,
			Image = 20,
			HorizontalRadioButton,
			Variable,
		}
	}
}
