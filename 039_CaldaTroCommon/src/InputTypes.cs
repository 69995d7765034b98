namespace CaldaTro.Common
{
	/// <summary>
	/// Values of the "InputType" property; VALUES and DESCRIPTIONS keep the 0 and 1 of InputType_Enum.
	/// </summary>
	public enum InputTypes
	{
		VALUES,
		DESCRIPTIONS,
		View,
		CheckboxLit
	}
}
