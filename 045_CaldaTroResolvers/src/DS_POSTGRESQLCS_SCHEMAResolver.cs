/*
 * Shows this setting unless MAIN_DS compares equal to false, and names MAIN_DS as the one property
 * that rule reads.
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_POSTGRESQLCS_SCHEMAResolver : DS_POSTGRESQLResourceResolverBase, IVisibleResolver
	{
		static private string[] m_dependencies = 
		{ 
			"MAIN_DS"
		};
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
