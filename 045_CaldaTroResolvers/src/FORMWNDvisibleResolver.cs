/*
 * Defaults its property to true and returns true from GetDefaultValue. IsApplicable holds when
 * UserMode checked against 0 gives 0. It also holds when idIsSDControl checked against true and
 * UserMode checked against 1 both give 0 from TypedCompareFromContext.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	   internal sealed class FORMWNDvisibleResolver : FORMWNDResourceResolverBase, IDefaultResolver, IApplyResolver
	   {
           public bool GetDefaultValue(IPropertyBag propertyBag, out object  value)
		   {
               value = true;
               return true;
		   }
		   public bool IsApplicable(IPropertyBag propertyBag)
		   {
			   // The parentheses make the pair a single alternative. For example, if only the
			   // UserMode check against 1 returns 0 and the idIsSDControl check does not, the
			   // result is false.
			   if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 ||
                  (TypedCompareFromContext(propertyBag, "idIsSDControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0))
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
