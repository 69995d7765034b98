/*
 * Hides CS_SCHEMA whenever MAIN_DS compares equal to false and shows it otherwise. MAIN_DS, the
 * only property read, is returned as its dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSCS_SCHEMAResolver : DS_DB2COMMONSERVERSResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "MAIN_DS", false) == 0)
				return false;
			return true;
		}
		
		private static readonly string[] m_dependencies = new string[] {"MAIN_DS"};
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
