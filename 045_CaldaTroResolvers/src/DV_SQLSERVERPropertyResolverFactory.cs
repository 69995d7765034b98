/*
 * Registers one resolver for each of the five DV_SQLSERVER property names the loader binds, then
 * stores a plain ContextResolverBase as the factory's context resolver.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DV_SQLSERVERPropertyResolverFactory : ResolverFactoryBase
	{

		public DV_SQLSERVERPropertyResolverFactory()
		{
			base.m_BasicResolvers.Add("HelpKeyword", new DV_SQLSERVERHelpKeywordResolver());
			base.m_BasicResolvers.Add("NAME", new DV_SQLSERVERNAMEResolver());
			base.m_BasicResolvers.Add("LOC", new DV_SQLSERVERLOCResolver());
			base.m_BasicResolvers.Add("SCHEMA", new DV_SQLSERVERSCHEMAResolver());
			base.m_BasicResolvers.Add("EXTNAM", new DV_SQLSERVEREXTNAMResolver());
			base.m_ContextResolver = new ContextResolverBase();
		}
	}
}
