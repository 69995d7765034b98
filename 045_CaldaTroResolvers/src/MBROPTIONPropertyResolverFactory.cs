/*
 * Fills the resolver tables for the menu bar option properties, keyed by property name. The
 * constructor gives each of the eight properties a basic resolver. Caption and ShortCutKey also
 * get custom default resolvers, and ShortCutKey a custom validity resolver. A plain context
 * resolver completes the set.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class MBROPTIONPropertyResolverFactory : ResolverFactoryBase
	{
		public MBROPTIONPropertyResolverFactory()
			: base()
		{
			m_BasicResolvers.Add("idKind", new MBROPTIONidKindResolver());
			m_BasicResolvers.Add("Separator", new MBROPTIONSeparatorResolver());
			m_BasicResolvers.Add("ID", new MBROPTIONIDResolver());
			m_BasicResolvers.Add("Caption", new MBROPTIONCaptionResolver());
			// Caption's custom default lives in a separate table from its basic resolver, which
			// reports no default of its own.
			m_CustomDefaultResolver.Add("Caption", new MBOptionCaptionDefaultResolver());
			m_BasicResolvers.Add("Image", new MBROPTIONImageResolver());
			m_BasicResolvers.Add("ShortCutKey", new MBROPTIONShortCutKeyResolver());
			m_CustomDefaultResolver.Add("ShortCutKey", new ShortcutKeysDefaultResolver());
			m_CustomValidResolver.Add("ShortCutKey", new ShortcutKeysValidResolver());
			m_BasicResolvers.Add("Checked", new MBROPTIONCheckedResolver());
			m_BasicResolvers.Add("Enable", new MBROPTIONEnableResolver());
			//ContextResolver
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
