/*
 * Resolver for the BusinessProcessDiagram property Name that defaults it to an empty string;
 * Description lists Name as its dependency.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="BusinessProcessDiagramNameResolver" class="BusinessProcessDiagram" property="Name" />
	internal sealed class BusinessProcessDiagramNameResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}





	}
}
