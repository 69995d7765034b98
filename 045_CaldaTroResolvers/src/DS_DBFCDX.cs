/*
 * Supplies a resolver factory whose constructor sets the inherited context resolver to a new
 * ContextResolverBase, and a definition loader whose Accept returns without touching the given
 * collection.
 */
using Jalnora.Common.Services;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Resources;

namespace CaldaTro.Resolvers
{
	public sealed class DS_DBFCDXPropertyResolverFactory : ResolverFactoryBase
	{
		public DS_DBFCDXPropertyResolverFactory()
		{
			m_ContextResolver = new ContextResolverBase();
		}
	}

	public sealed class DS_DBFCDXDefinitionLoader : IDefinitionLoader
	{
		public void Accept(PropDefinitionCollection properties)
		{
			return;
		}
	}
}
