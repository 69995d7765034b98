/*
 * Keeps the DS_LAST_CHANGE property hidden in every state. It reads no other property, so
 * GetDependencies returns null.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSDS_LAST_CHANGEResolver : DS_DB2COMMONSERVERSResourceResolverBase, IVisibleResolver {

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies() { return null; }
	}
}
