/*
 * Keeps a property permanently hidden with a boxed integer default of 4; neither method reads the
 * bag, so GetDependencies returns null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RPTHelpKeywordResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 4;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag) { return false; }

		public string[] GetDependencies() { return null; }
	}
}
