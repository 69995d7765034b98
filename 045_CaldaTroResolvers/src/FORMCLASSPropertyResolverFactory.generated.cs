/*
 * The constructor fills the base factory's tables with the FORMCLASS resolvers, keyed by property
 * name, and sets a plain ContextResolverBase as the context resolver that the definition loader
 * fetches.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
    public sealed class FORMCLASSPropertyResolverFactory : ResolverFactoryBase
    {
        public FORMCLASSPropertyResolverFactory()
        {
            m_BasicResolvers.Add("Name", new FORMCLASSNameResolver());
            // Name also gets an after-set handler, and Description gets a custom-default resolver
            // next to its basic one.
            m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());
            m_CustomDefaultResolver.Add("Description", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
            m_BasicResolvers.Add("Description", new FORMCLASSDescriptionResolver());
            m_BasicResolvers.Add("FormType1", new FORMCLASSFormType1Resolver());
            m_BasicResolvers.Add("Skin", new FORMCLASSSkinResolver());
            m_ContextResolver = new ContextResolverBase();
        }
    }
}
