/*
 * Defaults the property to a space-separated string of three warning codes and reports no
 * dependencies on other properties.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVASPC_WARNINGS_DISABLEDResolver : JAVAResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "spc0096 spc0107 spc0142";
			return true;
		}

        public string[] GetDependencies()
        {
            return null;
        }
	}
}
