using System.Collections.Generic;

namespace CaldaTro.Common.Objects.Themes
{
	/// <summary>
	/// Something that holds theme fonts (a theme's fonts part), with the fonts it inherits.
	/// </summary>
	public interface IFontsContainer
	{
		ThemeFontCollection Fonts { get; }
		IEnumerable<ThemeFont> GetAllFonts();
	}
}
