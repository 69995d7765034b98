/*
 * GetDefaultValue always sets the string "Form" and returns true. GetDependencies returns null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	   internal sealed class FORMWNDCaptionExpressionResolver : FORMWNDResourceResolverBase, IDefaultResolver
	   {
           public bool GetDefaultValue(IPropertyBag propertyBag, out object  value)
		   {
               value = "Form";
               return true;
		   }
           public string[] GetDependencies()
		   {
               return null;
		   }
	   }
}
