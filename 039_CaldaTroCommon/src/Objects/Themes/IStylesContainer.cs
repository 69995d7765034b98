using System.Collections.Generic;

namespace CaldaTro.Common.Objects.Themes
{
	/// <summary>
	/// Something that holds theme styles (a theme's styles part, or a style with nested styles).
	/// </summary>
	public interface IStylesContainer
	{
		ThemeStyleCollection Styles { get; }
		IEnumerable<ThemeStyle> GetAllStyles();
	}
}
