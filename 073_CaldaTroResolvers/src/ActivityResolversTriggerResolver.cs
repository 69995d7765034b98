/*
 * Resolver for the Activity property ResolversTrigger that only marks it as not visible and
 * declares no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActivityResolversTriggerResolver" class="Activity" property="ResolversTrigger" />
	internal sealed class ActivityResolversTriggerResolver : ActivityResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}		
		public string[] GetDependencies()
		{
			return null;
		}





	}
}
