/*
 * Hides a property when ThemeStyleExternalClass is true. For a responsive theme style owned by a
 * PropertyManager, the flag is read from the style's parent instead, so responsive variants follow
 * their parent.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects.Themes;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	internal class NotVisibleInExternalThemeStyleVisibleResolver : IVisibleResolver
	{
		private static string[] s_Dependencies = new string[] { Properties.ThemeStyle.ThemeStyleExternalClass };

		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag properties)
		{
			PropertyManager pManager = properties as PropertyManager;
			if (pManager != null)
			{
				ThemeStyle themeStyle = pManager.Owner as ThemeStyle;
				if (themeStyle != null && themeStyle.IsResponsive)
					properties = themeStyle.Parent;
			}

			return !properties.GetPropertyValue<bool>(Properties.ThemeStyle.ThemeStyleExternalClass);
		}

		public string[] GetDependencies()
		{
			return s_Dependencies;
		}
	}
}
