/*
 * Keeps the MAIN_DS flag hidden with a boxed default of true. It reads no other property, so
 * GetDependencies returns null.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSMAIN_DSResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies() { return null; }
	}
}
