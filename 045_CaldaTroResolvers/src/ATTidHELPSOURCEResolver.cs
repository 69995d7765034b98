/*
 * Makes its property applicable only when OBJ_TYPE matches id_OTYPE_VAR, returning the comparison
 * result directly. OBJ_TYPE is its single dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTidHELPSOURCEResolver : ATTResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0;
		}

		#endregion

		#region ResolverBase Members

		static string[] m_dependencies = new string[] { "OBJ_TYPE" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
