/*
 * Builds the full resolver set for these properties in the constructor, keyed by property name in
 * the base class's collections. Each property gets a basic resolver, and some also get a custom
 * default, read-only, validity or after-set resolver under the same key. A context resolver that
 * reports ExoType as its dependency is installed last.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers.Readonly;
using CaldaTro.Common.Resolvers.Default;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// The only public type here; every internal resolver in this document is reached through the
    /// registrations below.
    /// </summary>
    public sealed class EXOPARAMPropertyResolverFactory : ResolverFactoryBase
    {
        public EXOPARAMPropertyResolverFactory()
        {
            m_BasicResolvers.Add("ExoParamAccessType", new EXOPARAMExoParamAccessTypeResolver());
            m_BasicResolvers.Add("IntName", new EXOPARAMIntNameResolver());
            m_BasicResolvers.Add("ExoItemDesc", new EXOPARAMExoItemDescResolver());

            // ExoItemType is the only property with a custom read-only resolver, and it also has
            // its own default resolver.
            m_CustomReadOnlyResolver.Add("ExoItemType", new ExoItemTypeReadonlyResolver());
            m_CustomDefaultResolver.Add("ExoItemType", new ExoItemTypeDefaultResolver());
            m_BasicResolvers.Add("ExoItemType", new EXOPARAMExoItemTypeResolver());

            // ExoItemLength registers a custom default here, while its basic resolver also returns
            // 8 from GetDefaultValue.
            m_CustomDefaultResolver.Add("ExoItemLength", new ExoItemLengthDefaultResolver());
            m_BasicResolvers.Add("ExoItemLength", new EXOPARAMExoItemLengthResolver());

            m_CustomDefaultResolver.Add("ExoItemDecimals", new ExoItemDecimalsDefaultResolver());
            m_BasicResolvers.Add("ExoItemDecimals", new EXOPARAMExoItemDecimalsResolver());

            m_CustomDefaultResolver.Add("ExoItemSigned", new ExoItemSignedDefaultResolver());
            m_BasicResolvers.Add("ExoItemSigned", new EXOPARAMExoItemSignedResolver());

            m_CustomDefaultResolver.Add("ExoItemIsCollection", new ExoItemCollectionDefaultResolver());
            m_BasicResolvers.Add("ExoItemIsCollection", new EXOPARAMExoItemIsCollectionResolver());

            // ExoItemBasedOn is the only property with a validity resolver and an after-set
            // handler.
            m_CustomValidResolver.Add("ExoItemBasedOn", new BasedOnValidResolver());
            m_AfterSetHandlersResolver.Add("ExoItemBasedOn", new BasedOnExoItemAfterSetValueHandler());
            m_BasicResolvers.Add("ExoItemBasedOn", new EXOPARAMExoItemBasedOnResolver());

            // Every IsApplicable check in this document compares ExoTypeRef against a connector;
            // its default comes from the resolver registered here.
            m_CustomDefaultResolver.Add("ExoTypeRef", new ExternalObjectTypeDefaultResolver());
            m_BasicResolvers.Add("ExoTypeRef", new EXOPARAMExoTypeRefResolver());

            m_CustomDefaultResolver.Add("DataTypeString", new DataTypeStringDefaultResolver());
            m_BasicResolvers.Add("DataTypeString", new EXOPARAMDataTypeStringResolver());

            // Each property from here on has only a basic resolver, and each of these carries an
            // IsApplicable check keyed on a connector.
            m_BasicResolvers.Add("ExoParamExternalName", new EXOPARAMExoParamExternalNameResolver());
            m_BasicResolvers.Add("ExoItemExtTypeBeanJAVA", new EXOPARAMExoItemExtTypeBeanJAVAResolver());
            m_BasicResolvers.Add("ExoName", new EXOPARAMExoNameResolver());
            m_BasicResolvers.Add("ExoNamespace", new EXOPARAMExoNamespaceResolver());
            m_BasicResolvers.Add("ExoItemExtType", new EXOPARAMExoItemExtTypeResolver());
            m_BasicResolvers.Add("ExoItemWRAPPEDCOLLECTION", new EXOPARAMExoItemWRAPPEDCOLLECTIONResolver());
            m_BasicResolvers.Add("ExoItemCollectionItemName", new EXOPARAMExoItemCollectionItemNameResolver());


            // Each language pairs a name resolver with an ext-type resolver; the name variants
            // additionally require the context's ExoType to match.
            m_BasicResolvers.Add("ExoNameCSHARP", new EXOPARAMExoNameCSHARPResolver());
            m_BasicResolvers.Add("ExoItemExtTypeCSHARP", new EXOPARAMExoItemExtTypeCSHARPResolver());

            m_BasicResolvers.Add("ExoNameJAVA", new EXOPARAMExoNameJAVAResolver());
            m_BasicResolvers.Add("ExoItemExtTypeJAVA", new EXOPARAMExoItemExtTypeJAVAResolver());

            m_BasicResolvers.Add("ExoNameRuby", new EXOPARAMExoNameRubyResolver());
            m_BasicResolvers.Add("ExoItemExtTypeRuby", new EXOPARAMExoItemExtTypeRubyResolver());

            m_BasicResolvers.Add("ExoNameIOS", new EXOPARAMExoNameIOSResolver());
            m_BasicResolvers.Add("ExoItemExtTypeIOS", new EXOPARAMExoItemExtTypeIOSResolver());

            m_BasicResolvers.Add("ExoNameANDROID", new EXOPARAMExoNameANDROIDResolver());
            m_BasicResolvers.Add("ExoItemExtTypeANDROID", new EXOPARAMExoItemExtTypeANDROIDResolver());

            m_BasicResolvers.Add("ExoNameBLACKBERRY", new EXOPARAMExoNameBLACKBERRYResolver());
            m_BasicResolvers.Add("ExoItemExtTypeBLACKBERRY", new EXOPARAMExoItemExtTypeBLACKBERRYResolver());

            // The ExoType dependency of this resolver matches the TypedCompareFromContext checks
            // made by the per-language resolvers.
            m_ContextResolver = new EXOPARAMContextResolver();
        }

        /// <summary>
        /// Nested context resolver that overrides only GetDependencies.
        /// </summary>
        private class EXOPARAMContextResolver : ContextResolverBase
        {
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }

            private string[] m_Dependencies = { "ExoType"};
        }
   }
}
