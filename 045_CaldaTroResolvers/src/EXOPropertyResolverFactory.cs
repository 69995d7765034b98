/*
 * Builds the table of property resolvers for external objects. Each property name is registered
 * with a basic resolver, and some names also get an after-set handler, a custom default or a
 * visibility resolver, in collections inherited from ResolverFactoryBase. A private context
 * resolver is installed last; it declares ExoTypeRef as its dependency, the same key that several
 * registered resolvers read through CompareFromContext.
 */
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using CaldaTro.Common.Resolvers.Visible;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class EXOPropertyResolverFactory : ResolverFactoryBase
	{ 
		/// <summary>
		/// Registration is keyed by property name, and one name may appear in more than one
		/// collection; for example, "Name" has both a basic resolver and an after-set handler.
		/// </summary>
		public EXOPropertyResolverFactory()
		{ 
			m_BasicResolvers.Add("Name", new EXONameResolver());
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());
            m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new EXODescriptionResolver());
			m_BasicResolvers.Add("ExoIsSap", new EXOExoIsSapResolver());
			m_BasicResolvers.Add("ExoType", new EXOExoTypeResolver());
			// An after-set handler is registered next to the ExoType resolver; most resolvers
			// registered here list ExoType as their dependency.
			m_AfterSetHandlersResolver.Add("ExoType", new ExternalObjectTypeAfterSetValueHandler());
			m_BasicResolvers.Add("ExoUseNativeSoap", new EXOExoUseNativeSoapResolver());
			m_CustomVisibleResolver.Add("ExoUseNativeSoap", new ObjUseNativeSoapVisibleResolver());
			m_BasicResolvers.Add("ObjNamespace", new EXOObjNamespaceResolver());
			m_BasicResolvers.Add("ExoImporterVersion", new EXOExoImporterVersionResolver());
			m_BasicResolvers.Add("ExoSourceURI", new EXOExoSourceURIResolver());
			m_BasicResolvers.Add("EXOSTOREPROCEDUREDataStore", new EXOEXOSTOREPROCEDUREDataStoreResolver());
			// The version and JNDI switch resolvers are registered alongside the session-bean
			// properties whose applicability depends on their values, "2" and "Yes".
			m_BasicResolvers.Add("ExoSessionBeanVersion", new EXOExoSessionBeanVersionResolver());
			m_BasicResolvers.Add("ExoSessionBeanHomeInterface", new EXOExoSessionBeanHomeInterfaceResolver());
			m_BasicResolvers.Add("ExoSessionBeanRemoteInterface", new EXOExoSessionBeanRemoteInterfaceResolver());
			m_BasicResolvers.Add("ExoSessionBeanJndiName", new EXOExoSessionBeanJndiNameResolver());
			m_BasicResolvers.Add("ExoSessionBeanJndiProperties", new EXOExoSessionBeanJndiPropertiesResolver());
			m_BasicResolvers.Add("ExoSessionBeanJndiINITIAL_CONTEXT_FACTORY", new EXOExoSessionBeanJndiINITIAL_CONTEXT_FACTORYResolver());
			m_BasicResolvers.Add("ExoSessionBeanJndiPROVIDER_URL", new EXOExoSessionBeanJndiPROVIDER_URLResolver());
			m_BasicResolvers.Add("ExoSessionBeanJndiSECURITY_PRINCIPAL", new EXOExoSessionBeanJndiSECURITY_PRINCIPALResolver());
			m_BasicResolvers.Add("ExoSessionBeanJndiSECURITY_CREDENTIALS", new EXOExoSessionBeanJndiSECURITY_CREDENTIALSResolver());
			// Each language or platform gets its own name property, and each is gated by its own
			// resolver's ExoType and ExoTypeRef checks.
			m_BasicResolvers.Add("ExoName", new EXOExoNameResolver());
			m_BasicResolvers.Add("ExoNameCSHARP", new EXOExoNameCSHARPResolver());
			m_BasicResolvers.Add("AssemblyName", new EXOAssemblyNameResolver());
			m_BasicResolvers.Add("ExoConstructorParametersCSHARP", new EXOExoConstructorParametersCSHARPResolver());
			m_BasicResolvers.Add("ExoNameJAVA", new EXOExoNameJAVAResolver());
			m_BasicResolvers.Add("PackageName", new EXOPackageNameResolver());
			m_BasicResolvers.Add("ExoConstructorParametersJAVA", new EXOExoConstructorParametersJAVAResolver());
			m_BasicResolvers.Add("ExoNameRuby", new EXOExoNameRubyResolver());
			m_BasicResolvers.Add("RequireName", new EXORequireNameResolver());
			m_BasicResolvers.Add("ExoConstructorParametersRuby", new EXOExoConstructorParametersRubyResolver());
			m_BasicResolvers.Add("ExoNameIOS", new EXOExoNameIOSResolver());
			m_BasicResolvers.Add("iOSLibraryName", new EXOiOSLibraryNameResolver());
			m_BasicResolvers.Add("iOSHeaderFileName", new EXOiOSHeaderFileNameResolver());
			m_BasicResolvers.Add("ExoNameANDROID", new EXOExoNameANDROIDResolver());
			m_BasicResolvers.Add("AndroidPackageName", new EXOAndroidPackageNameResolver());
			m_BasicResolvers.Add("ExoNameBLACKBERRY", new EXOExoNameBLACKBERRYResolver());
			m_BasicResolvers.Add("BlackBerryPackageName", new EXOBlackBerryPackageNameResolver());

			// This is assigned after all registrations; its GetDependencies reports ExoTypeRef,
			// the context key that resolvers such as EXOPackageNameResolver read through
			// CompareFromContext.
			m_ContextResolver = new EXOContextResolver();
		}

		/// <summary>
		/// This context resolver adds nothing to ContextResolverBase except its dependency list.
		/// </summary>
		private class EXOContextResolver : ContextResolverBase
		{
			private string[] m_Dependencies = { "ExoTypeRef" };

			public override string[] GetDependencies() 
			{
				return m_Dependencies;
			}
		}    
	}
}
