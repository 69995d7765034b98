/*
 * Fills the resolver tables that XFLDefinitionLoader links to by property name. The constructor
 * adds one basic resolver for each of the eighteen XFL properties. It also adds an after-set
 * handler for Name, custom default resolvers for Description and DVDataStore, and a plain
 * ContextResolverBase.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using Jalnora.Common.Properties.TypeDescriptors;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Resolvers
{
	public sealed class XFLPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Each key must match the name the loader passes to SetResolvers. The loader's static
		/// field creates one instance of this factory and reuses it.
		/// </summary>
		public XFLPropertyResolverFactory() : base()
		{
			m_BasicResolvers.Add("Name", new XFLNameResolver());
			// Name is the only property with an after-set handler as well as a basic resolver.
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());
			// Description and DVDataStore are the two properties that get a custom default
			// resolver in addition to their basic resolver.
			m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new XFLDescriptionResolver());
			m_BasicResolvers.Add("Key", new XFLKeyResolver());
			m_BasicResolvers.Add("Folder", new XFLFolderResolver());
			m_BasicResolvers.Add("DVAssocTable", new XFLDVAssocTableResolver());
			m_CustomDefaultResolver.Add("DVDataStore", new DataStoreDefaultResolver());
			m_BasicResolvers.Add("DVDataStore", new XFLDVDataStoreResolver());
			m_BasicResolvers.Add("VALLEVAN_METADATA", new XFLVALLEVAN_METADATAResolver());
			m_BasicResolvers.Add("OBJECT_METADATA", new XFLOBJECT_METADATAResolver());
			m_BasicResolvers.Add("DKL_COMMAND_TIMEOUT", new XFLDKL_COMMAND_TIMEOUTResolver());
			m_BasicResolvers.Add("DKL_DISTINCT", new XFLDKL_DISTINCTResolver());
			m_BasicResolvers.Add("DKL_EXTERNAL_NAME", new XFLDKL_EXTERNAL_NAMEResolver());
			m_BasicResolvers.Add("DKL_IMAGE", new XFLDKL_IMAGEResolver());
			m_BasicResolvers.Add("DKL_SMALL_IMAGE", new XFLDKL_SMALL_IMAGEResolver());
			m_BasicResolvers.Add("DKL_BIG_IMAGE", new XFLDKL_BIG_IMAGEResolver());
			m_BasicResolvers.Add("DKL_CACHE_PRIORITY", new XFLDKL_CACHE_PRIORITYResolver());
			m_BasicResolvers.Add("DKL_CACHE_FREQUENCY", new XFLDKL_CACHE_FREQUENCYResolver());
			m_BasicResolvers.Add("DKL_PERMISSION_BASE_ID", new XFLDKL_PERMISSION_BASE_IDResolver());
			m_BasicResolvers.Add("DKL_ROLES", new XFLDKL_ROLESResolver());
			// This is the object the loader puts on the definition collection through
			// GetContextResolver.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
