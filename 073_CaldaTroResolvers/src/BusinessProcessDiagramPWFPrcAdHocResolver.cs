/*
 * Resolver for the BusinessProcessDiagram property PWFPrcAdHoc that supplies a default and
 * declares no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="BusinessProcessDiagramPWFPrcAdHocResolver" class="BusinessProcessDiagram" property="PWFPrcAdHoc" />
	internal sealed class BusinessProcessDiagramPWFPrcAdHocResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a boxed bool false for every property bag, and the method always
			// returns true.
			value = false;
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}





	}
}
