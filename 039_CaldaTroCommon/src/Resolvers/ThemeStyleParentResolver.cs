/*
 * Lets a class theme style inherit a property from its parent style. This applies only to a
 * GxClassThemeStyle owner and a defined property flagged SendToCss or ForceParent but not
 * NoParent. Every other case yields null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class ThemeStyleParentResolver : IParentResolver
	{
		public object GetParent(IPropertyBag properties, string propNameFor)
		{
			PropertyManager manager = properties as PropertyManager;

			if (manager != null)
			{
				if (!(manager.Owner is CaldaTro.Common.Objects.Themes.GxClassThemeStyle))
					return null;

				PropDefinition propertyDefinition = manager.GetPropertyDefinition(propNameFor);

				if (propertyDefinition == null || propertyDefinition.HasFlag("NoParent"))
					return null;

				if (!propertyDefinition.HasFlag("SendToCss") && !propertyDefinition.HasFlag("ForceParent"))
					return null;

				CaldaTro.Common.Objects.Themes.ThemeStyle themeStyle = manager.Owner as CaldaTro.Common.Objects.Themes.ThemeStyle;

				return themeStyle.Parent;
			}

			return null;
		}
	}
}
