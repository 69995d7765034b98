/*
 * Decides whether the HTMLCONTHOLDER ControlName property applies. It does only when
 * TypedCompareFromContext returns 0 for UserMode against 1, and it declares no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLCONTHOLDERControlNameResolver : HTMLCONTHOLDERResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1)==0)
				return true;
			else
				return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
