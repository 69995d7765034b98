/*
 * Holds the key texts for a dashboard's theme style as string constants. Four of its six texts
 * also appear in DashboardOptionSDClassThemeStyle, while GridClass and TabClass are its own.
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
        public class DashboardSDClassThemeStyle
        {
            public const string ResponsiveRuleId = "ResponsiveRuleId";
            public const string GridClass = "ThemeGridClassReference";
            public const string CanRename = "ThemeStyleCanRename";
            public const string Description = "ThemeStyleDescription";
            public const string Name = "ThemeStyleName";
            public const string TabClass = "ThemeTabClassReference";
        }
    }
}
