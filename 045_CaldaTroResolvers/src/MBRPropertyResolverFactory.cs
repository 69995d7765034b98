/*
 * Fills the MBR resolver tables that MBRDefinitionLoader binds its properties to. Each property
 * name gets a basic resolver. Description, Theme and STD_FUNC_OBJECT also get custom default
 * resolvers, and STD_FUNC_OBJECT a custom validity resolver. Name gets an after-set handler, and a
 * plain context resolver is set last.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Resolvers
{
	public sealed class MBRPropertyResolverFactory : ResolverFactoryBase
	{
		public MBRPropertyResolverFactory()
			: base()
		{
			m_BasicResolvers.Add("Name", new MBRNameResolver());
			// Name is the only property with an after-set handler registered.
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());
			m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new MBRDescriptionResolver());
			m_BasicResolvers.Add("Key", new MBRKeyResolver());
			m_BasicResolvers.Add("ObjIsStyle", new MBRObjIsStyleResolver());
			m_BasicResolvers.Add("Folder", new MBRFolderResolver());
			m_BasicResolvers.Add("Theme", new MBRThemeResolver());
			m_CustomDefaultResolver.Add("Theme", new ThemeDefaultResolver());
			m_BasicResolvers.Add("STD_FUNC_OBJECT", new MBRSTD_FUNC_OBJECTResolver());
			// STD_FUNC_OBJECT appears in three tables: basic, custom default and custom validity.
			m_CustomDefaultResolver.Add("STD_FUNC_OBJECT", new StandardFunctionsForObjectsDefaultResolver());
			m_CustomValidResolver.Add("STD_FUNC_OBJECT", new StandardFunctionsForObjectsValidResolver());
			//ContextResolver
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
