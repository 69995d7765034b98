/*
 * Resolver for the BusinessProcessDiagram property PWFPrcId that keeps it hidden, defaults it to
 * zero and declares no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="BusinessProcessDiagramPWFPrcIdResolver" class="BusinessProcessDiagram" property="PWFPrcId" />
	internal sealed class BusinessProcessDiagramPWFPrcIdResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a boxed int 0, the same for every property bag.
			value = 0;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Returns false unconditionally, so visibility never depends on other property values.
			return false;
		}		
		public string[] GetDependencies()
		{
			return null;
		}





	}
}
