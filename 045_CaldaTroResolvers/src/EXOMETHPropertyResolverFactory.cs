/*
 * Builds the resolver tables for one kind of external-object method by filling collections
 * inherited from ResolverFactoryBase, keyed by property name. Each listed property gets a basic
 * resolver, and some also get a default, read-only, validity or after-set handler resolver in
 * separate tables. Every property that has one of these extra resolvers also has a basic one. The
 * constructor finishes by installing a context resolver that declares a dependency on "ExoType".
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;

using CaldaTro.Common.Interfaces;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;
using CaldaTro.Common.Parts;
using Jalnora.Common.Framework.Storage;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Objects;
using CaldaTro.Common.Types.Data;
using static CaldaTro.Common.Objects.ExternalObject;


namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed, so a variant needs its own factory rather than a subclass that adds entries after
	/// this constructor runs.
	/// </summary>
	public sealed class EXOMETHPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Nested and private, so only this factory creates it; its single override reports which
		/// property the context depends on.
		/// </summary>
		private class EXOMETHContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Holds one name, "ExoType", so the context resolver reports exactly that one
			/// dependency.
			/// </summary>
			private string[] m_Dependencies = new string[] { "ExoType" };
            /// <summary>
            /// Returns the field itself rather than a new array, so each call yields the same
            /// instance holding "ExoType".
            /// </summary>
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }
		}

		/// <summary>
		/// The base constructor runs before this body, so the inherited tables are used here only
		/// after the base class has done its setup; each key is added at most once per table.
		/// </summary>
		public EXOMETHPropertyResolverFactory()
			: base()
		{
            m_BasicResolvers.Add("IntName", new EXOMETHIntNameResolver ());
            m_BasicResolvers.Add("ExoItemDesc", new EXOMETHExoItemDescResolver ());
            // ExoItemType is the one property given a read-only resolver; it also gets a default
            // and a basic resolver, so it appears under the same key in three tables.
            m_CustomReadOnlyResolver.Add("ExoItemType",  new CaldaTro.Common.Resolvers.Readonly.ExoItemTypeReadonlyResolver());
            m_CustomDefaultResolver.Add("ExoItemType", new CaldaTro.Common.Resolvers.Default.ExoItemTypeDefaultResolver());
            m_BasicResolvers.Add("ExoItemType", new EXOMETHExoItemTypeResolver ());
            // Length, decimals, signed and collection each pair a shared default resolver with a
            // type-specific basic resolver, so their fallback values come from common code.
            m_CustomDefaultResolver.Add("ExoItemLength", new CaldaTro.Common.Resolvers.Default.ExoItemLengthDefaultResolver());
            m_BasicResolvers.Add("ExoItemLength", new EXOMETHExoItemLengthResolver ());
            m_CustomDefaultResolver.Add("ExoItemDecimals", new CaldaTro.Common.Resolvers.Default.ExoItemDecimalsDefaultResolver());
            m_BasicResolvers.Add("ExoItemDecimals", new EXOMETHExoItemDecimalsResolver ());
            m_CustomDefaultResolver.Add("ExoItemSigned", new CaldaTro.Common.Resolvers.Default.ExoItemSignedDefaultResolver());
            m_BasicResolvers.Add("ExoItemSigned", new EXOMETHExoItemSignedResolver ());
            m_CustomDefaultResolver.Add("ExoItemIsCollection", new CaldaTro.Common.Resolvers.Default.ExoItemCollectionDefaultResolver());
            m_BasicResolvers.Add("ExoItemIsCollection", new EXOMETHExoItemIsCollectionResolver ());
            // ExoItemBasedOn gets a validity check and an after-set handler, not a default, so
            // changing it can trigger follow-up work beyond storing the value.
            m_CustomValidResolver.Add("ExoItemBasedOn", new CaldaTro.Common.Resolvers.BasedOnValidResolver());			
            m_AfterSetHandlersResolver.Add("ExoItemBasedOn", new CaldaTro.Common.Resolvers.Handlers.BasedOnExoItemAfterSetValueHandler());			
            m_BasicResolvers.Add("ExoItemBasedOn", new EXOMETHExoItemBasedOnResolver ());
            // The ExoTypeRef default resolver comes from a class for external object types, not
            // for items like the entries above.
            m_CustomDefaultResolver.Add("ExoTypeRef", new CaldaTro.Common.Resolvers.Default.ExternalObjectTypeDefaultResolver());
            m_BasicResolvers.Add("ExoTypeRef", new EXOMETHExoTypeRefResolver ());
            m_CustomDefaultResolver.Add("DataTypeString", new CaldaTro.Common.Resolvers.DataTypeStringDefaultResolver());
            m_BasicResolvers.Add("DataTypeString", new EXOMETHDataTypeStringResolver ());
            // From here, most entries register only a basic resolver, so those properties have no
            // special default, validity or read-only behavior in this factory.
            m_BasicResolvers.Add("ExoItemExtTypeBeanJAVA", new EXOMETHExoItemExtTypeBeanJAVAResolver ());
            m_BasicResolvers.Add("ExoMethodProtocol", new EXOMETHExoMethodProtocolResolver ());
            m_BasicResolvers.Add("ExoMethodStyle", new EXOMETHExoMethodStyleResolver ());
            m_BasicResolvers.Add("ExoMethodInputUse", new EXOMETHExoMethodInputUseResolver ());
            m_BasicResolvers.Add("ExoMethodMtom", new EXOMETHExoMethodMtomResolver ());
            m_BasicResolvers.Add("ExoMethodAddress", new EXOMETHExoMethodAddressResolver ());
            m_BasicResolvers.Add("ExoMethodPortTypeName", new EXOMETHExoMethodPortTypeNameResolver ());
            m_BasicResolvers.Add("ExoMethodPortTypeNamespace", new EXOMETHExoMethodPortTypeNamespaceResolver ());
            m_BasicResolvers.Add("ExoMethodAction", new EXOMETHExoMethodActionResolver ());
            m_BasicResolvers.Add("ExoName", new EXOMETHExoNameResolver ());
            m_BasicResolvers.Add("ExoMethodRequestNamespace", new EXOMETHExoMethodRequestNamespaceResolver ());
            m_BasicResolvers.Add("ExoMethodResponseElementName", new EXOMETHExoMethodResponseElementNameResolver ());
            m_BasicResolvers.Add("ExoMethodResponseNamespace", new EXOMETHExoMethodResponseNamespaceResolver ());
            m_BasicResolvers.Add("ExoMethodExternalName", new EXOMETHExoMethodExternalNameResolver ());
            // The default for ExoMethodExternalName is added after its basic resolver, unlike the
            // earlier pairs; each goes into a different table, so the two entries do not clash.
            m_CustomDefaultResolver.Add("ExoMethodExternalName", new CaldaTro.Common.Resolvers.ExoExternalNameDefaultResolver());
            m_BasicResolvers.Add("ExoMethodIsStatic", new EXOMETHExoMethodIsStaticResolver ());
            m_BasicResolvers.Add("ExoExternalMember", new EXOMETHExoExternalMemberResolver ());
            // Name and external-type entries come in per-language pairs (CSHARP, JAVA, Ruby, IOS,
            // ANDROID, BLACKBERRY), each with its own basic resolver.
            m_BasicResolvers.Add("ExoNameCSHARP", new EXOMETHExoNameCSHARPResolver ());
            m_BasicResolvers.Add("ExoItemExtTypeCSHARP", new EXOMETHExoItemExtTypeCSHARPResolver ());
            m_BasicResolvers.Add("ExoNameJAVA", new EXOMETHExoNameJAVAResolver ());
            m_BasicResolvers.Add("ExoItemExtTypeJAVA", new EXOMETHExoItemExtTypeJAVAResolver ());
            m_BasicResolvers.Add("ExoMethodThrows", new EXOMETHExoMethodThrowsResolver ());
            m_BasicResolvers.Add("ExoNameRuby", new EXOMETHExoNameRubyResolver ());
            m_BasicResolvers.Add("ExoItemExtTypeRuby", new EXOMETHExoItemExtTypeRubyResolver ());
            m_BasicResolvers.Add("ExoNameIOS", new EXOMETHExoNameIOSResolver ());
            m_BasicResolvers.Add("ExoItemExtTypeIOS", new EXOMETHExoItemExtTypeIOSResolver ());
            m_BasicResolvers.Add("ExoNameANDROID", new EXOMETHExoNameANDROIDResolver ());
            m_BasicResolvers.Add("ExoItemExtTypeANDROID", new EXOMETHExoItemExtTypeANDROIDResolver ());
            m_BasicResolvers.Add("ExoNameBLACKBERRY", new EXOMETHExoNameBLACKBERRYResolver ());
            m_BasicResolvers.Add("ExoItemExtTypeBLACKBERRY", new EXOMETHExoItemExtTypeBLACKBERRYResolver ());
            m_BasicResolvers.Add("ExoMethodReturnParmName", new EXOMETHExoMethodReturnParmNameResolver ());
            m_BasicResolvers.Add("ExoMethodReturnParmNamespace", new EXOMETHExoMethodReturnParmNamespaceResolver ());
            // ExoItemExtType is registered without a language suffix, separately from the
            // per-language variants above.
            m_BasicResolvers.Add("ExoItemExtType", new EXOMETHExoItemExtTypeResolver ());
            m_BasicResolvers.Add("ExoItemWRAPPEDCOLLECTION", new EXOMETHExoItemWRAPPEDCOLLECTIONResolver ());
            m_BasicResolvers.Add("ExoItemCollectionItemName", new EXOMETHExoItemCollectionItemNameResolver ());
			// Assigned after all the tables are filled, replacing any context resolver set by the
			// base constructor with one that depends on "ExoType".
			m_ContextResolver = new EXOMETHContextResolver();
		}
		
	}
}
