/*
 * Resolver for the Activity property PWFPrcId that keeps it hidden and defaults it to zero, with
 * no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActivityPWFPrcIdResolver" class="Activity" property="PWFPrcId" />
	internal sealed class ActivityPWFPrcIdResolver : ActivityResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a boxed int 0, independent of the property bag.
			value = 0;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Always false, whatever the property bag contains.
			return false;
		}		
		public string[] GetDependencies()
		{
			return null;
		}





	}
}
