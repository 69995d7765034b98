/*
 * IsVisible returns false for any bag. GetDependencies returns a static one-element array naming
 * "CaptionExpression".
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	   internal sealed class FORMWNDTitleResolver : FORMWNDResourceResolverBase, IVisibleResolver
	   {
           public bool IsVisible(IPropertyBag propertyBag)
		   {
               return false;
		   }
           static string[]  m_dependencies = new string[] {"CaptionExpression"};
           public string[] GetDependencies()
		   {
               return m_dependencies;
		   }
	   }
}
