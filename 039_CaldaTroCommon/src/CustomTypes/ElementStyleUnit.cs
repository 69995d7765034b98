namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// The unit of an element style's size: the platform's own default, a percentage, points,
	/// pixels or device-independent pixels.
	/// </summary>
	public enum ElementStyleUnit
	{
		PlatformDefault,
		Percent,
		Points,
		Pixels,
		Dip,
		// A row's or column's share of the remaining space, a percentage of the screen, and plain
		// units (106's layout tables).
		Weight,
		ScreenPercentage,
		Units,
	}
}
