/*
 * Gives a theme style's font property a default ThemeFontType built on that style. When the bag is
 * not a PropertyManager over a ThemeStyle, it returns false with a null value.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Objects.Themes.CustomTypes;


namespace CaldaTro.Common.Resolvers
{
	public class ThemeFontDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;

			if (properties is PropertyManager)
			{
				ThemeStyle theme = ((PropertyManager)properties).PropertiesObject as ThemeStyle;
				if (theme != null)
				{
					value = new ThemeFontType(theme);
					return true;
				}
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
