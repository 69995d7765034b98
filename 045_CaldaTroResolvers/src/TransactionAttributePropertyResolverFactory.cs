/*
 * Registers the resolvers for IncludeInForms: a custom default resolver,
 * ShowInDefaultFormsDefaultResolver, plus the basic resolver. It also creates a base context
 * resolver.
 */
using Jalnora.Common.Properties;

using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class TransactionAttributePropertyResolverFactory : ResolverFactoryBase
	{
		public TransactionAttributePropertyResolverFactory()
		{
			m_CustomDefaultResolver.Add("IncludeInForms", new ShowInDefaultFormsDefaultResolver());
			m_BasicResolvers.Add("IncludeInForms", new TransactionAttributeIncludeInFormsResolver());

			m_ContextResolver = new ContextResolverBase();
		}
	}
}
