/*
 * Three resolvers give a theme style's multiple-border, box-shadow and shadow properties a value
 * object built around the style that owns the property bag.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Objects.Themes.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class MultipleBorderDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;

			// Only a PropertyManager exposes the owning object; any other bag gets null and false.
			if (properties is PropertyManager)
			{
				// A PropertiesObject that is not a ThemeStyle reaches the constructor as null
				// through the as cast. A new object is built on every call.
				value = new MultipleBorderType(((PropertyManager)properties).PropertiesObject as ThemeStyle);
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	public class MultipleBoxShadowDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;

			if (properties is PropertyManager)
			{
				value = new MultipleBoxShadowType(((PropertyManager)properties).PropertiesObject as ThemeStyle);
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	public class MultipleShadowDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;

			if (properties is PropertyManager)
			{
				value = new MultipleShadowType(((PropertyManager)properties).PropertiesObject as ThemeStyle);
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
