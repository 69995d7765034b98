namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	/// <summary>
	/// The instance properties the metadata moves from the action items onto their action.
	/// </summary>
	internal static class PatternProperty
	{
		public const string CAPTION_PROPERTY_NAME = "caption";
	}
}
