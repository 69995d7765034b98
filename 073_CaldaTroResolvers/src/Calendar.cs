/*
 * Gives calendars a resolver factory that holds only a context resolver, and a definition loader
 * whose Accept adds no properties and leaves the passed collection, including its ContextResolver,
 * untouched.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using System.Resources;

namespace CaldaTro.Resolvers
{
    #region ResolverFactory

    public sealed class CalendarPropertyResolverFactory : ResolverFactoryBase
    {
        public CalendarPropertyResolverFactory()
        {
            m_ContextResolver = new ContextResolverBase();
        }
    }

    #endregion ResolverFactory

    #region DefinitionLoader

    public sealed class CalendarDefinitionLoader : IDefinitionLoader
    {
        public void Accept(PropDefinitionCollection properties)
        {
        }
    }
    #endregion DefinitionLoader
}
