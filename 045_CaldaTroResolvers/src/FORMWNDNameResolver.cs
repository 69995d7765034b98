/*
 * Combines three answers: a fixed default "Form" returned with true, read-only for any bag, and
 * applicability only when TypedCompareFromContext on "UserMode" against 1 returns 0.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	   internal sealed class FORMWNDNameResolver : FORMWNDResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IApplyResolver
	   {
           public bool GetDefaultValue(IPropertyBag propertyBag, out object  value)
		   {
               value = "Form";
               return true;
		   }           
		   public bool IsReadOnly(IPropertyBag propertyBag)
		   {
			   return true;
		   }
		   public bool IsApplicable(IPropertyBag propertyBag)
		   {
			   // This compares UserMode with 1, while the Enabled and Tag resolvers compare it
			   // with 0.
			   if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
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
