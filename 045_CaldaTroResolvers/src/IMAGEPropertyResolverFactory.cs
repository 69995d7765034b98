/*
 * Fills the IMAGE factory's lookup tables, keyed by the same property names the IMAGE definition
 * loader uses. Each of the six properties gets a basic resolver, all but Name get a custom default
 * resolver, and the two dependency flags get custom visibility resolvers. Name also gets an
 * after-set handler.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Framework;
using CaldaTro.Common.Expressions;
using Jalnora.Architecture.Common.Description;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Visible;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class IMAGEPropertyResolverFactory : ResolverFactoryBase
	{
		public IMAGEPropertyResolverFactory()
		{
			m_BasicResolvers.Add("Name", new IMAGENameResolver());
			// Name is the only property given an after-set handler in this factory.
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());
			m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new IMAGEDescriptionResolver());
			m_CustomDefaultResolver.Add("IsThemeDependant", new IsThemeDependantDefaultResolver());
			m_CustomVisibleResolver.Add("IsThemeDependant", new IsImageDependantVisibleResolver());
			m_BasicResolvers.Add("IsThemeDependant", new IMAGEIsThemeDependantResolver());
			m_CustomDefaultResolver.Add("IsLanguageDependant", new IsLanguageDependantDefaultResolver());
			// Reuses the very IsImageDependantVisibleResolver instance registered for
			// IsThemeDependant. This line must therefore stay after that registration, and both
			// flags share one visibility rule.
			m_CustomVisibleResolver.Add("IsLanguageDependant", m_CustomVisibleResolver["IsThemeDependant"]);
			m_BasicResolvers.Add("IsLanguageDependant", new IMAGEIsLanguageDependantResolver());
			m_CustomDefaultResolver.Add("DefaultImage", new DefaultImageDefaultResolver());
			m_BasicResolvers.Add("DefaultImage", new IMAGEDefaultImageResolver());
			m_CustomDefaultResolver.Add("DefaultImagePreview", new DefaultImagePreviewDefaultResolver());
			m_BasicResolvers.Add("DefaultImagePreview", new IMAGEDefaultImagePreviewResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
