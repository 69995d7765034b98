/*
 * Supplies the empty string as the default responsive rule id, always reporting success, declares
 * no dependencies by returning null, and inherits resource access.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSeparatorSDClassThemeStyleResponsiveRuleIdResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
        public string[] GetDependencies()
        {
            return null;
        }
	}
}
