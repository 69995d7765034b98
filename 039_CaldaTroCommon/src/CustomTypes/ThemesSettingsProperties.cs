/*
 * Declares the yes, no and ask choices for allowing missing theme class references, plus the name
 * of that user setting.
 */
namespace CaldaTro.Common.CustomTypes
{
	public enum AllowReferenceMissingThemeClasses
	{
		Yes,
		No,
		Ask
	}

	public class ThemesSettingsProperties
	{
		public const string AllowReferenceMissingThemeClasses = "AllowReferenceMissingThemeClasses";
	}
}
