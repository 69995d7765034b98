/*
 * Properties.BaseCSSClassThemeStyle holds five key strings, each with the same text as a key in
 * ButtonClassThemeStyle; they are separate constants, so changing one here does not change the
 * other.
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
		public class BaseCSSClassThemeStyle
		{
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string ExternalClass = "ThemeStyleExternalClass";
			public const string Name = "ThemeStyleName";
		}
	}
}
