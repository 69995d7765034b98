/*
 * Makes AttID applicable in every user mode except insert, by comparing the context UserMode with
 * GxUserMode.INSERT. It reports no dependencies.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTAttIDResolver : HTMLATTResourceResolverBase,
		IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((this.TypedCompareFromContext(propertyBag, "UserMode", GxUserMode.INSERT) != 0))
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}				
	}
}
