/*
 * Shows the property unless MAIN_DS is false, with no default or value list; MAIN_DS is its only
 * dependency, so a change there triggers a visibility recheck.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXDFT_TBL_TBLSPACEResolver : DS_INFORMIXResourceResolverBase, IVisibleResolver, IResolver
	{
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

		private static string[] m_dependencies = new string[] { "MAIN_DS" };
	}
}
