namespace Jalnora.Patterns.Dashboard
{
	/// <summary>
	/// Names the dashboard's elements share with the pattern engine: the attribute that marks an
	/// instance element while it is being written (set and reset around a save, as the other
	/// patterns do with the same name).
	/// </summary>
	internal static class Constants
	{
		public const string PatternInstanceElementIsSerializing = "PatternInstanceElementIsSerializing";
	}
}
