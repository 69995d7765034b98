/*
 * Builds the lookup tables that the inherited ResolverFactoryBase uses to handle each property of
 * one kind of object, keyed by property name. The constructor fills several per-property
 * collections: a basic resolver for most names, plus, for some names, a default, visible,
 * applicable or valid resolver, or an after-set handler. A given property name can appear in
 * several collections at once, and each collection is filled separately. The constructor also
 * installs a nested context resolver that lists three property names as dependencies. All wiring
 * happens at construction, so a new instance is fully populated before any caller can use it.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers.Visible;
using CaldaTro.Common.Resolvers.Handlers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed, with all of its behaviour coming from the base class and the tables filled in the
	/// constructor.
	/// </summary>
	public sealed class DPRVPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Each Add puts one resolver under one property name in one collection. Only one step here
		/// reads back from a collection (the client-secret applicable entry), so that is the one
		/// place where the order of the calls matters.
		/// </summary>
		public DPRVPropertyResolverFactory()
		{
			///////////////////////////////////////////
			/// Basic resolvers
			///////////////////////////////////////////
			m_BasicResolvers.Add("Name", new DPRVNameResolver());
			// "Name" gets both a basic resolver and a handler in the after-set collection, so
			// setting it also involves a second object.
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());
			// "Description" gets a custom default resolver in addition to the basic one registered
			// next, each in its own collection.
			m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new DPRVDescriptionResolver());
			m_BasicResolvers.Add("idISWEBSERVICE", new DPRVidISWEBSERVICEResolver());
			m_BasicResolvers.Add("DPRV_WSPROTOCOL", new DPRVDPRV_WSPROTOCOLResolver());
			// Besides its basic resolver, "DPRV_WSPROTOCOL" has a separate resolver in the visible
			// collection.
			m_CustomVisibleResolver.Add("DPRV_WSPROTOCOL", new WebServicesProtocolVisibleResolver());
			m_BasicResolvers.Add("idDPRV_ExposeUsingNativeSoapSupport", new DPRVidDPRV_ExposeUsingNativeSoapSupportResolver());
			m_CustomVisibleResolver.Add("idDPRV_ExposeUsingNativeSoapSupport", new ObjUseNativeSoapVisibleResolver());
			m_BasicResolvers.Add("idDRPV_SOAP_NAMESPACE", new DPRVidDRPV_SOAP_NAMESPACEResolver());
			m_CustomDefaultResolver.Add("idDRPV_SOAP_NAMESPACE", new ExposedNamespaceDefaultResolver());
			m_BasicResolvers.Add("Theme", new DPRVThemeResolver());
			m_CustomDefaultResolver.Add("Theme", new ThemeDefaultResolver());
			m_BasicResolvers.Add("Signatures", new DPRVSignaturesResolver());
			m_BasicResolvers.Add("VALLEVAN_METADATA", new DPRVVALLEVAN_METADATAResolver());
			m_BasicResolvers.Add("OBJECT_METADATA", new DPRVOBJECT_METADATAResolver());
			m_BasicResolvers.Add("DKL_COMMAND_TIMEOUT", new DPRVDKL_COMMAND_TIMEOUTResolver());
			m_BasicResolvers.Add("DKL_READ_UNCOMMITED_DP", new DPRVDKL_READ_UNCOMMITED_DPResolver());
			m_BasicResolvers.Add("DKL_IMAGE", new DPRVDKL_IMAGEResolver());
			m_BasicResolvers.Add("DKL_SMALL_IMAGE", new DPRVDKL_SMALL_IMAGEResolver());
			m_BasicResolvers.Add("DKL_BIG_IMAGE", new DPRVDKL_BIG_IMAGEResolver());
			m_BasicResolvers.Add("idINFER_SDT", new DPRVidINFER_SDTResolver());
			m_BasicResolvers.Add("OutputSDT", new DPRVOutputSDTResolver());
			m_CustomDefaultResolver.Add("OutputSDT", new DataProviderOutputDefaultResolver());
			m_BasicResolvers.Add("OutputCollection", new DPRVOutputCollectionResolver());
			m_BasicResolvers.Add("OutputCollectionName", new DPRVOutputCollectionNameResolver());
			m_CustomDefaultResolver.Add("OutputCollectionName", new OutputCollectionNameDefaultResolver());
			m_CustomDefaultResolver.Add("idConnectivitySupport", new ConnectivitySupportDefaultResolver());
			m_BasicResolvers.Add("idConnectivitySupport", new DPRVidConnectivitySupportResolver());
			// "IntegratedSecurityLevel" is entered in four collections: applicable, visible,
			// default and basic.
			m_CustomApplicableResolver.Add("IntegratedSecurityLevel", new IntegratedSecurityLevelApplyResolver());
			m_CustomVisibleResolver.Add("IntegratedSecurityLevel", new IntegratedSecurityVisibleResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityLevel", new IntegratedSecurityLevelDefaultResolverFormVersion());
			m_BasicResolvers.Add("IntegratedSecurityLevel", new DPRVIntegratedSecurityLevelResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityPermissionPrefix", new IntegratedSecurityPermissionPrefixDefaultResolver());
			m_CustomApplicableResolver.Add("IntegratedSecurityPermissionPrefix", new IntegratedSecurityPermissionPrefixApplyResolver());
			// The prefix property is the first name here to get an entry in the valid collection,
			// next to its default, applicable and basic entries.
			m_CustomValidResolver.Add("IntegratedSecurityPermissionPrefix", new IntegratedSecurityPermissionPrefixValidResolver());
			m_BasicResolvers.Add("IntegratedSecurityPermissionPrefix", new DPRVIntegratedSecurityPermissionPrefixResolver());
			m_BasicResolvers.Add("IntegratedSecurityObjClientID", new DPRVIntegratedSecurityObjClientIDResolver());
			m_CustomApplicableResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityApplicationClientApplyResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdDefaultResolver());
			m_CustomValidResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdValidResolver());
			// The client ID carries the full set of five entries: basic, applicable, default,
			// valid and after-set.
			m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdAfterSetHandler());
			m_BasicResolvers.Add("IntegratedSecurityObjClientSecret", new DPRVIntegratedSecurityObjClientSecretResolver());
			// Reads the applicable resolver stored under the client-ID key a few lines earlier, so
			// that registration must come first. Client ID and client secret then share one
			// resolver object instead of having separate instances.
			m_CustomApplicableResolver.Add("IntegratedSecurityObjClientSecret", m_CustomApplicableResolver["IntegratedSecurityObjClientID"]);
			m_CustomDefaultResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretDefaultResolver());
			m_CustomValidResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretValidResolver());
			m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretAfterSetHandler());
			// The encryption-key property gets default and after-set entries before its basic
			// resolver, with the key written exactly as shown.
			m_CustomDefaultResolver.Add("IntegratedSecurityObjClientEncriptionKey", new IntegratedSecurityClientEncryptionKeyDefaultResolver());
			m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientEncriptionKey", new IntegratedSecurityClientEncryptionKeyAfterSetHandler());
			m_BasicResolvers.Add("IntegratedSecurityObjClientEncriptionKey", new DPRVIntegratedSecurityObjClientEncriptionKeyResolver());
			m_BasicResolvers.Add("ObjAlreadyPrivate", new DPRVObjAlreadyPrivateResolver());
			m_BasicResolvers.Add("PrivateObject", new DPRVPrivateObjectResolver());
			m_BasicResolvers.Add("ObjCopyright", new DPRVObjCopyrightResolver());
			m_BasicResolvers.Add("ObjBuyer", new DPRVObjBuyerResolver());
			m_BasicResolvers.Add("ObjPurpose", new DPRVObjPurposeResolver());
			m_CustomDefaultResolver.Add("SPC_WARNINGS_DISABLED", new DisabledWarningsDefaultResolver());
			m_BasicResolvers.Add("SPC_WARNINGS_DISABLED", new DPRVSPC_WARNINGS_DISABLEDResolver());
			m_BasicResolvers.Add("GenerateObject", new DPRVGenerateObjectResolver());
			m_BasicResolvers.Add("DKL_CACHE_PRIORITY", new DPRVDKL_CACHE_PRIORITYResolver());
			m_BasicResolvers.Add("DKL_CACHE_FREQUENCY", new DPRVDKL_CACHE_FREQUENCYResolver());
			m_BasicResolvers.Add("DKL_PERMISSION_BASE_ID", new DPRVDKL_PERMISSION_BASE_IDResolver());
			m_BasicResolvers.Add("DKL_ROLES", new DPRVDKL_ROLESResolver());
			// The context resolver is assigned after all per-property entries and is a single
			// object, not a per-name entry.
			m_ContextResolver = new DPRVContextResolver();
		}

		/// <summary>
		/// Private to the factory, so it is only reached through the m_ContextResolver assignment
		/// above.
		/// </summary>
		private class DPRVContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Three property names: "MAIN_GEN", "IsMain" and "ObjIsStyle".
			/// </summary>
			private string[] m_Dependencies = new string[] { "MAIN_GEN", "IsMain", "ObjIsStyle" };

			/// <summary>
			/// Hands back the field itself, so every call returns the same array instance and not a
			/// fresh copy.
			/// </summary>
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
}
