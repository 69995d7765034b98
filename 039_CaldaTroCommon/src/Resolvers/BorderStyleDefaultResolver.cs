/*
 * Picks a default border_style for a theme class, based on its base class name. This applies only
 * when ThemeStyleParentResolver finds no parent for the property and the bag is a PropertyManager
 * owned by a GxClassThemeStyle.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes;

namespace CaldaTro.Common.Resolvers
{
	public class BorderStyleDefaultResolver : IDefaultResolver
	{
		private ThemeStyleParentResolver m_parent = new ThemeStyleParentResolver();

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			if (m_parent.GetParent(properties, "border_style") == null && properties is PropertyManager)
			{
				PropertyManager propertyManager = properties as PropertyManager;
				if (propertyManager.Owner is GxClassThemeStyle)
				{
					// The name is lower-cased first, so "Button" also matches. Returning false for
					// "messages" means no default is offered for that class.
					switch (((GxClassThemeStyle)propertyManager.Owner).BaseClassName.ToLower())
					{
						case "button"   :
							value = "outset";
							return true;
						case "messages":
							value = "";
							return false;
						default:
							value = "none";
							return true;
					}
				}
			}
			value = "";
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
