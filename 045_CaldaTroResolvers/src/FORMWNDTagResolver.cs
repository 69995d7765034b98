/*
 * IsApplicable returns true only when TypedCompareFromContext for "UserMode" against 0 returns 0,
 * otherwise false. There are no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	   internal sealed class FORMWNDTagResolver : FORMWNDResourceResolverBase, IApplyResolver
	   {
		   public bool IsApplicable(IPropertyBag propertyBag)
		   {
			   if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
			   {
				   return true;
			   }
			   else
			   {
				   return false;
			   }
		   }
           public string[] GetDependencies()
		   {
               return null;
		   }
	   }
}
