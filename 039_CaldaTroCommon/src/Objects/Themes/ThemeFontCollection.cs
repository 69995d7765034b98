/*
 * Typed BaseCollection of ThemeFont with no members of its own.
 */
using Jalnora.Common.Collections;

namespace CaldaTro.Common.Objects.Themes
{
	public class ThemeFontCollection : BaseCollection<ThemeFont>
	{
	}
}
