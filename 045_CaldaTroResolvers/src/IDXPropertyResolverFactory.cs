/*
 * Maps each IDX property name to its own resolver instance, using the same six keys the IDX
 * definition loader passes to SetResolvers, and supplies a plain ContextResolverBase as the
 * context resolver.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Framework;
using CaldaTro.Common.Expressions;
using Jalnora.Architecture.Common.Description;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class IDXPropertyResolverFactory : ResolverFactoryBase
	{
		public IDXPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new IDXHelpKeywordResolver());
			m_BasicResolvers.Add("IDXSTOAREA", new IDXIDXSTOAREAResolver());
			m_BasicResolvers.Add("IDXINISIZE", new IDXIDXINISIZEResolver());
			m_BasicResolvers.Add("IDXFEXTENT", new IDXIDXFEXTENTResolver());
			m_BasicResolvers.Add("IDXNEXTENT", new IDXIDXNEXTENTResolver());
			m_BasicResolvers.Add("IDXMINEXTENT", new IDXIDXMINEXTENTResolver());

			// Only basic resolvers are registered for IDX; none of the default, visibility or
			// after-set tables that the IMAGE factory fills are used here.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
