/*
 * Fills the base class's m_BasicResolvers with one resolver instance per KBINFO property, keyed by
 * property name, and sets a plain ContextResolverBase as the context resolver.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class KBINFOPropertyResolverFactory : ResolverFactoryBase
	{

		public KBINFOPropertyResolverFactory()
		{
			// These keys repeat the names KBINFODefinitionLoader binds. Each resolver is created
			// once per factory, and the loader keeps only one factory.
			m_BasicResolvers.Add("LastOpenGXVersionID", (ResolverBase)new KBINFOLastOpenGXVersionIDResolver());
			m_BasicResolvers.Add("LastOpenGXVersionName", (ResolverBase)new KBINFOLastOpenGXVersionNameResolver());
			m_BasicResolvers.Add("LastOpenGXBuild", (ResolverBase)new KBINFOLastOpenGXBuildResolver());
			m_BasicResolvers.Add("GXBuildKBCreated", (ResolverBase)new KBINFOGXBuildKBCreatedResolver());
			// Context resolve
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
