/*
 * Keeps a property permanently hidden with an empty-string default; neither method reads the bag,
 * so GetDependencies returns null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RPTDKL_BUILTIN_PROPERTIESResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag) { return false; }

		public string[] GetDependencies() { return null; }
	}
}
