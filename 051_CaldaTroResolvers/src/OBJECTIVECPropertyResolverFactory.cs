using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Default;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The OBJECTIVEC settings have no resolvers of their own: each answers from its definition in
	/// OBJECTIVECDefinitionLoader. The factory adds only the shared default, validation and after-set
	/// rules that the other generators' factories give the same settings, and the context resolver.
	/// </summary>
	public sealed class OBJECTIVECPropertyResolverFactory : ResolverFactoryBase
	{
		public OBJECTIVECPropertyResolverFactory()
		{
			m_CustomDefaultResolver.Add("SD_GENERATOR_ENABLED", new SDGeneratorEnabledDefaultResolver());

			m_ContextResolver = new ContextResolverBase();
		}
	}
}
