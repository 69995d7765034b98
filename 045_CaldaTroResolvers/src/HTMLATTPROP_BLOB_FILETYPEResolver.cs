/*
 * Makes a property applicable only for AttType 14 in context UserMode 0, the same test as the
 * file-name resolver, and supplies no other rules.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTPROP_BLOB_FILETYPEResolver : HTMLATTResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 14) == 0 && 
			    TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"AttType"
		};
	}
}
