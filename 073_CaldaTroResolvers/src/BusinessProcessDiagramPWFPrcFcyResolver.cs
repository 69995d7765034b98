/*
 * Resolver for the BusinessProcessDiagram property PWFPrcFcy that keeps it hidden, defaults it to
 * zero and declares no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="BusinessProcessDiagramPWFPrcFcyResolver" class="BusinessProcessDiagram" property="PWFPrcFcy" />
	internal sealed class BusinessProcessDiagramPWFPrcFcyResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver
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
