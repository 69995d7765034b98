/*
 * Defaults the background color to the text "Dominant", returning true to signal a value was
 * supplied, and declares no dependencies by returning null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSeparatorSDClassThemeStylebackground_colorResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = "Dominant";
			return true;
		}
        public string[] GetDependencies()
        {
            return null;
        }
	}
}
