/*
 * Gives the default exposed namespace as the knowledge base name. This works only when the bag is
 * a PropertyManager whose PropertiesObject is a KBModel. In every other case it returns false with
 * a null value.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class DefaultExposedNamespaceDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			if (properties is PropertyManager)
			{
				KBModel env = (properties as PropertyManager).PropertiesObject as KBModel;
				if (env != null)
				{
					value = env.KB.Name;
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
