/*
 * Keeps the HelpKeyword property hidden and gives it the integer default 26, boxed as an object.
 * It has no dependencies.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSHelpKeywordResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 26;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies() { return null; }
	}
}
