/*
 * Picks a default border_width for a theme class, based on its base class name. This applies only
 * when ThemeStyleParentResolver finds no parent for border_width and the owner is a
 * GxClassThemeStyle. Every other case returns false with an empty string.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes;

namespace CaldaTro.Common.Resolvers
{
	public class BorderWidthDefaultResolver : IDefaultResolver
	{
		private ThemeStyleParentResolver m_parent = new ThemeStyleParentResolver();

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			if (m_parent.GetParent(properties, "border_width") == null && properties is PropertyManager)
			{
				PropertyManager propertyManager = properties as PropertyManager;
				if (propertyManager.Owner is GxClassThemeStyle)
				{
					// With the lower-cased name, "attribute" and "button" get "2px" and "grid"
					// gets "1px". "messages" gets no default, and any other class gets "0px".
					switch (((GxClassThemeStyle)propertyManager.Owner).BaseClassName.ToLower())
					{
						case "attribute":
						case "button":
							value = "2px";
							return true;
						case "grid":
							value = "1px";
							return true;
						case "messages":
							value = "";
							return false;
						default:
							value = "0px";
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
