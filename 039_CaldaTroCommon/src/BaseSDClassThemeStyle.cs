/*
 * Properties.BaseSDClassThemeStyle holds only the four keys that each SD theme style class here
 * also declares: responsive rule id, can-rename, description and name.
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
		public class BaseSDClassThemeStyle
		{
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string Name = "ThemeStyleName";
		}
	}
}
