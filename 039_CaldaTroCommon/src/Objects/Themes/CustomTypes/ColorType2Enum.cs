namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// What a theme color value holds: nothing, a palette color, a named color (Unknown for a name
	/// that is not a known color), or an explicit ARGB color.
	/// </summary>
	public enum ColorType2Enum
	{
		None,
		Palette,
		Named,
		Unknown,
		Custom,
	}
}
