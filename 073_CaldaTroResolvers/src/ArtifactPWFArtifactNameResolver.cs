/*
 * Resolver for the Artifact property PWFArtifactName; beyond its resource base it only returns
 * null for dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ArtifactPWFArtifactNameResolver" class="Artifact" property="PWFArtifactName" />
	internal sealed class ArtifactPWFArtifactNameResolver : ArtifactResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}


	}
}
