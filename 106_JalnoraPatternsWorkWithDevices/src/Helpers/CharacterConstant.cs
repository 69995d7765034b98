namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	/// <summary>
	/// The characters the metadata joins names with (a control's event is "Control.Event").
	/// </summary>
	internal static class CharacterConstant
	{
		public const string DOT = ".";
	}
}
