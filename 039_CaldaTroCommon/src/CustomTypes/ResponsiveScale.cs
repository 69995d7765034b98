namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// Screen sizes of a responsive table; the short names (xs, sm, md) stand for the same sizes.
	/// </summary>
	public enum ResponsiveScale
	{
		Default,
		ExtraSmall,
		Small,
		Medium,
		Large,
		Fluid,
		xs = ExtraSmall,
		sm = Small,
		md = Medium,
	}
}
