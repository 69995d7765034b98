/*
 * Resolver for the BusinessProcessDiagram property PWFPrcMain that supplies a default and declares
 * no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="BusinessProcessDiagramPWFPrcMainResolver" class="BusinessProcessDiagram" property="PWFPrcMain" />
	internal sealed class BusinessProcessDiagramPWFPrcMainResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a boxed bool true for every property bag, and the method always
			// returns true.
			value = true;
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}





	}
}
