/*
 * Shows DFT_IDX_TBLSPACE unless MAIN_DS compares equal to false. MAIN_DS is therefore the single
 * property named in its dependency list.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSDFT_IDX_TBLSPACEResolver : DS_DB2COMMONSERVERSResourceResolverBase, IVisibleResolver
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
