/*
 * Shows the CS_RPCPGML field for every access technology except "AS/400 Native". It has no
 * default, value list or validation here, and it depends only on ACCESS_TECHNO.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSCS_RPCPGMLResolver : DS_DB2COMMONSERVERSResourceResolverBase, IVisibleResolver {

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", @"AS/400 Native") == 0)
				return false;
			return true;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public string[] GetDependencies() 
		{ 
			return m_dependencies; 
		}
	}
}
