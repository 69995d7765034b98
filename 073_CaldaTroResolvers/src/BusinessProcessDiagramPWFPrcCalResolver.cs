/*
 * Resolver for the BusinessProcessDiagram property PWFPrcCal; beyond its resource base it only
 * returns null for dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="BusinessProcessDiagramPWFPrcCalResolver" class="BusinessProcessDiagram" property="PWFPrcCal" />
	internal sealed class BusinessProcessDiagramPWFPrcCalResolver : BusinessProcessDiagramResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}


	
	
	}
}
