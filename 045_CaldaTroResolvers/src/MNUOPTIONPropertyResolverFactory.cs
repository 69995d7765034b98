/*
 * Registers resolvers for four MNUOPTION properties, keyed by the property name strings. It
 * installs a plain ContextResolverBase rather than a subclass with its own dependency list, as the
 * MNU factory uses.
 */
using System.Resources; // Localizacion
using System.Diagnostics; // Localizacion

using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common;

using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    public sealed class MNUOPTIONPropertyResolverFactory : ResolverFactoryBase
    {

        public MNUOPTIONPropertyResolverFactory()
        {

        m_BasicResolvers.Add("idMenuOptionDescription", new MNUOPTIONidMenuOptionDescriptionResolver());
        // idMenuOptionDescription is the only property here with a custom default resolver as well
        // as a basic one.
        m_CustomDefaultResolver.Add("idMenuOptionDescription", new MenuOptionDescriptionDefaultResolver());

        m_BasicResolvers.Add("idElderenObject", new MNUOPTIONidElderenObjectResolver());

        m_BasicResolvers.Add("idMenuOptionCallType", new MNUOPTIONidMenuOptionCallTypeResolver());

        m_BasicResolvers.Add("idMenuOptionCode", new MNUOPTIONidMenuOptionCodeResolver());

            // ContextResolver
			m_ContextResolver = new ContextResolverBase();

        }

	}

}
