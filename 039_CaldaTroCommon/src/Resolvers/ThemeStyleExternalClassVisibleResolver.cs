/*
 * Shows the external-class property only for a theme style, owned by a PropertyManager, that
 * belongs to a Web theme, has internal type GxClass, and is neither predefined nor responsive. In
 * every other case the property is hidden.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Themes;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class ThemeStyleExternalClassVisibleResolver : IVisibleResolver
	{
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag properties)
		{
			PropertyManager pManager = properties as PropertyManager;
			if (pManager != null)
			{
				ThemeStyle themeStyle = pManager.Owner as ThemeStyle;
				if (themeStyle != null)
				{
					Theme theme = themeStyle.Part.KBObject as Theme;
					if (theme != null)
						return theme.Type == CaldaTro.Common.Properties.Theme.Type_Enum.Web &&
							   themeStyle.GetInternalType() == "GxClass" &&
							   !themeStyle.IsPredefined &&
							   !themeStyle.IsResponsive;
				}
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
