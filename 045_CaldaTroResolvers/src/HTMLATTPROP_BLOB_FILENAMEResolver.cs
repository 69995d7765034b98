/*
 * Applies a property only to AttType 14 when the context UserMode equals 0; no visibility or
 * default rules are supplied.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTPROP_BLOB_FILENAMEResolver : HTMLATTResourceResolverBase, IApplyResolver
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
