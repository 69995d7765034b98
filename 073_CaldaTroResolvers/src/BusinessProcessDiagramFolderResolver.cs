/*
 * Resolver for the BusinessProcessDiagram property Folder; beyond its resource base it only
 * returns null for dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="BusinessProcessDiagramFolderResolver" class="BusinessProcessDiagram" property="Folder" />
	internal sealed class BusinessProcessDiagramFolderResolver : BusinessProcessDiagramResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}


	
	
	}
}
