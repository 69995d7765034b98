/*
 * Defaults the rename permission to true, with GetDefaultValue always returning true to signal a
 * value was supplied, while GetDependencies returns null rather than an array.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSeparatorSDClassThemeStyleThemeStyleCanRenameResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
        public string[] GetDependencies()
        {
            return null;
        }
	}
}
