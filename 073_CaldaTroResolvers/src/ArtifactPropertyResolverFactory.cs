/*
 * Builds the Artifact resolver table with its single PWFArtifactName resolver and a plain context
 * resolver.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Resources;
	using CaldaTro.Common.Resolvers;

	public sealed class ArtifactPropertyResolverFactory : ResolverFactoryBase
	{
		public ArtifactPropertyResolverFactory()
		{
			m_BasicResolvers.Add("PWFArtifactName", new ArtifactPWFArtifactNameResolver());

			m_ContextResolver = new ContextResolverBase();
		}
	}
}
