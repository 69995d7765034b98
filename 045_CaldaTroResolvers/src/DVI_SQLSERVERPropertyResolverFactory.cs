/*
 * Builds the DVI_SQLSERVER resolver set once per factory. It creates one resolver per property,
 * registers each in the inherited m_BasicResolvers under the same five names the definition loader
 * binds, and adds a ContextResolverBase.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class DVI_SQLSERVERPropertyResolverFactory : ResolverFactoryBase
	{
		public DVI_SQLSERVERPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new DVI_SQLSERVERHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DVI_SQLSERVERNAMEResolver());
			m_BasicResolvers.Add("LOC", new DVI_SQLSERVERLOCResolver());
			m_BasicResolvers.Add("SCHEMA", new DVI_SQLSERVERSCHEMAResolver());
			m_BasicResolvers.Add("EXTNAM", new DVI_SQLSERVEREXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
