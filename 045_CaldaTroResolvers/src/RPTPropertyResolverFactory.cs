/*
 * Builds the resolver set for this object type inside the constructor, by filling base class
 * tables keyed by property name. Most properties get a basic resolver; selected ones also get
 * separate default, visible, valid or after-set entries, and the context resolver is assigned
 * last. A property can appear in several tables: USE_ENCRYPTION, for example, has a basic, a
 * default and a valid resolver. The nested context resolver only declares the context values it
 * depends on. Among them is "Generator", which the visibility checks of several id-prefixed
 * resolvers read through CompareFromContext.
 */
using Jalnora.Common.Errors;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Visible;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Resolvers.Doc;
using CaldaTro.Common.Resolvers.EnabledResolvers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.Vallevan;

namespace CaldaTro.Resolvers
{
    public sealed class RPTPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Order matters in one place: valid resolvers are reused by reading back an entry added
		/// earlier, so that entry must be registered before it is read.
		/// </summary>
		public RPTPropertyResolverFactory()
		{
			// Add Basic Resolvers
			m_BasicResolvers.Add("Name", new RPTNameResolver());
			// Name is the only property here with an entry in the after-set handler table.
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());
			// Description takes its default from a separate resolver in the custom default table,
			// alongside its basic resolver on the next line.
			m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new RPTDescriptionResolver());
			m_BasicResolvers.Add("Key", new RPTKeyResolver());
			m_BasicResolvers.Add("ObjIsStyle", new RPTObjIsStyleResolver());
			m_BasicResolvers.Add("Folder", new RPTFolderResolver());
			// sessiontype gets a custom visibility resolver in addition to its basic resolver.
			m_CustomVisibleResolver.Add("sessiontype", new SessionTypeVisibleResolver());
			m_BasicResolvers.Add("sessiontype", new RPTsessiontypeResolver());
			m_BasicResolvers.Add("IsMain", new RPTIsMainResolver());
			m_BasicResolvers.Add("Signatures", new RPTSignaturesResolver());
			m_BasicResolvers.Add("PublicMethods", new RPTPublicMethodsResolver());
			m_BasicResolvers.Add("CALL_PROTOCOL", new RPTCALL_PROTOCOLResolver());
			m_BasicResolvers.Add("HelpKeyword", new RPTHelpKeywordResolver());
			m_BasicResolvers.Add("VALLEVAN_METADATA", new RPTVALLEVAN_METADATAResolver());
			m_BasicResolvers.Add("OBJECT_METADATA", new RPTOBJECT_METADATAResolver());
			m_BasicResolvers.Add("DKL_DEPENDENCIES_PROPS", new RPTDKL_DEPENDENCIES_PROPSResolver());
			m_BasicResolvers.Add("DKL_LAYOUT", new RPTDKL_LAYOUTResolver());
			m_BasicResolvers.Add("VALLEVAN_TYPE", new RPTVALLEVAN_TYPEResolver());
			m_BasicResolvers.Add("WORKFLOW_METADATA", new RPTWORKFLOW_METADATAResolver());
			m_BasicResolvers.Add("USER_METADATA", new RPTUSER_METADATAResolver());
			m_BasicResolvers.Add("DKL_CUSTOM_PROPERTIES", new RPTDKL_CUSTOM_PROPERTIESResolver());
			m_BasicResolvers.Add("DKL_BUILTIN_PROPERTIES", new RPTDKL_BUILTIN_PROPERTIESResolver());
			m_BasicResolvers.Add("DKL_VERSION", new RPTDKL_VERSIONResolver());
			m_BasicResolvers.Add("DKL_COMMAND_TIMEOUT", new RPTDKL_COMMAND_TIMEOUTResolver());
			m_BasicResolvers.Add("DKL_DATASET_TOUSE", new RPTDKL_DATASET_TOUSEResolver());
			m_BasicResolvers.Add("DKL_READ_UNCOMMITED_DP", new RPTDKL_READ_UNCOMMITED_DPResolver());
			m_BasicResolvers.Add("DKL_ACTIONS", new RPTDKL_ACTIONSResolver());
			m_BasicResolvers.Add("Theme", new RPTThemeResolver());
			// Theme pairs its basic resolver with a custom default resolver registered right after
			// it.
			m_CustomDefaultResolver.Add("Theme", new ThemeDefaultResolver());
			m_BasicResolvers.Add("COMPRESS_HTML", new RPTCOMPRESS_HTMLResolver());
			m_BasicResolvers.Add("USE_ENCRYPTION", new RPTUSE_ENCRYPTIONResolver());
			// USE_ENCRYPTION, HTTP_PROTOCOL and WEB_SECURITY_LEVEL each take their default from a
			// FromEnvironmentDefaultResolver variant of their own.
			m_CustomDefaultResolver.Add("USE_ENCRYPTION", new FromEnvironmentDefaultResolver_EncryptUrlParameters());
			// This single RemoveUmpvValidResolver instance becomes the valid resolver for all
			// three of those settings.
			m_CustomValidResolver.Add("USE_ENCRYPTION", new RemoveUmpvValidResolver());
			m_BasicResolvers.Add("HTTP_PROTOCOL", new RPTHTTP_PROTOCOLResolver());
			m_CustomDefaultResolver.Add("HTTP_PROTOCOL", new FromEnvironmentDefaultResolver_ProtocolSpecification());
			// This reads back the USE_ENCRYPTION entry, so the line that registers it must stay
			// above this one. HTTP_PROTOCOL then shares that same instance instead of getting a
			// new one.
			m_CustomValidResolver.Add("HTTP_PROTOCOL", m_CustomValidResolver["USE_ENCRYPTION"]);
			m_BasicResolvers.Add("WEB_SECURITY_LEVEL", new RPTWEB_SECURITY_LEVELResolver());
			m_CustomDefaultResolver.Add("WEB_SECURITY_LEVEL", new FromEnvironmentDefaultResolver_WebSecurityLevel());
			// WEB_SECURITY_LEVEL gets the same shared instance, so all three properties point to
			// one object.
			m_CustomValidResolver.Add("WEB_SECURITY_LEVEL", m_CustomValidResolver["USE_ENCRYPTION"]);
			m_BasicResolvers.Add("ExposeUsingNativeSoapSupport", new RPTExposeUsingNativeSoapSupportResolver());
			// ExposeUsingNativeSoapSupport gets a custom visibility resolver next to its basic
			// one.
			m_CustomVisibleResolver.Add("ExposeUsingNativeSoapSupport", new ObjUseNativeSoapVisibleResolver());
			m_BasicResolvers.Add("AppTitle", new RPTAppTitleResolver());
			m_BasicResolvers.Add("AppIcon", new RPTAppIconResolver());
			m_BasicResolvers.Add("AppLocation", new RPTAppLocationResolver());
			m_BasicResolvers.Add("AppGenerator", new RPTAppGeneratorResolver());
			// AppGenerator's default comes from ObjectGeneratorDefaultResolver, not from its basic
			// resolver.
			m_CustomDefaultResolver.Add("AppGenerator", new ObjectGeneratorDefaultResolver());
			m_BasicResolvers.Add("ObjAlreadyPrivate", new RPTObjAlreadyPrivateResolver());
			m_BasicResolvers.Add("PrivateObject", new RPTPrivateObjectResolver());
			m_BasicResolvers.Add("ObjCopyright", new RPTObjCopyrightResolver());
			m_BasicResolvers.Add("ObjBuyer", new RPTObjBuyerResolver());
			m_BasicResolvers.Add("ObjPurpose", new RPTObjPurposeResolver());
			m_BasicResolvers.Add("DKL_CACHE_PRIORITY", new RPTDKL_CACHE_PRIORITYResolver());
			m_BasicResolvers.Add("DKL_CACHE_FREQUENCY", new RPTDKL_CACHE_FREQUENCYResolver());
			m_BasicResolvers.Add("DKL_PERMISSION_BASE_ID", new RPTDKL_PERMISSION_BASE_IDResolver());
			m_BasicResolvers.Add("DKL_ROLES", new RPTDKL_ROLESResolver());
			// OUTPUT registers its custom default before its basic resolver; the two go into
			// different tables.
			m_CustomDefaultResolver.Add("OUTPUT", new ReportOutputDefaultResolver());
			m_BasicResolvers.Add("OUTPUT", new RPTOUTPUTResolver());
			m_BasicResolvers.Add("OUTPUT_DEV_LOC", new RPTOUTPUT_DEV_LOCResolver());
			m_BasicResolvers.Add("ConfirmTransaction", new RPTConfirmTransactionResolver());
			m_BasicResolvers.Add("CONFIRM", new RPTCONFIRMResolver());
			m_BasicResolvers.Add("CANCEL", new RPTCANCELResolver());
			m_BasicResolvers.Add("LSTPFOOT", new RPTLSTPFOOTResolver());
			m_BasicResolvers.Add("AUTOCENTER", new RPTAUTOCENTERResolver());
			m_BasicResolvers.Add("SOAP_CANCELERROR", new RPTSOAP_CANCELERRORResolver());
			m_BasicResolvers.Add("SOAP_NAMESPACE", new RPTSOAP_NAMESPACEResolver());
			m_CustomDefaultResolver.Add("SOAP_NAMESPACE", new ExposedNamespaceDefaultResolver());
			m_BasicResolvers.Add("EXECUTE_IN_NEW_UTL", new RPTEXECUTE_IN_NEW_UTLResolver());
			m_BasicResolvers.Add("IS_CS_SCRIPT", new RPTIS_CS_SCRIPTResolver());
			m_BasicResolvers.Add("idISPRCWEBSERVICE", new RPTidISPRCWEBSERVICEResolver());
			m_BasicResolvers.Add("SOAP", new RPTSOAPResolver());
			m_BasicResolvers.Add("REST", new RPTRESTResolver());
			m_BasicResolvers.Add("idISBCEJB", new RPTidISBCEJBResolver());
			m_BasicResolvers.Add("idTRN_Type", new RPTidTRN_TypeResolver());
			m_BasicResolvers.Add("idTRN_Attribute", new RPTidTRN_AttributeResolver());
			m_BasicResolvers.Add("idJNDI_Name", new RPTidJNDI_NameResolver());
			m_CustomDefaultResolver.Add("idJNDI_Name", new ObjectJNDI_NameDefaultResolver());
			m_BasicResolvers.Add("idDEST_Type", new RPTidDEST_TypeResolver());
			m_BasicResolvers.Add("idCON_FACTORY_JNDI_Name", new RPTidCON_FACTORY_JNDI_NameResolver());
			m_BasicResolvers.Add("idDEST_JNDI_Name", new RPTidDEST_JNDI_NameResolver());
			// RPTSPC_WARNINGS_DISABLEDResolver declares only dependencies, so this property's
			// default exists only in this entry.
			m_CustomDefaultResolver.Add("SPC_WARNINGS_DISABLED", new DisabledWarningsDefaultResolver());
			m_BasicResolvers.Add("SPC_WARNINGS_DISABLED", new RPTSPC_WARNINGS_DISABLEDResolver());
			// STD_FUNC_OBJECT has entries in three tables: default, valid and basic.
			m_CustomDefaultResolver.Add("STD_FUNC_OBJECT", new StandardFunctionsForObjectsDefaultResolver());
			m_CustomValidResolver.Add("STD_FUNC_OBJECT", new StandardFunctionsForObjectsValidResolver());
			// This basic resolver also implements a default of its own ("UMPV"), so this property
			// has two default sources registered.
			m_BasicResolvers.Add("STD_FUNC_OBJECT", new RPTSTD_FUNC_OBJECTResolver());
			// PRT_DDS, GENERATE_ILE, BEEPONMSG, DBMS_JOINS and JOIN_TYPE carry their own value
			// lists that default to "UMPV"; none has a custom default registered here.
			m_BasicResolvers.Add("PRT_DDS", new RPTPRT_DDSResolver());
			m_BasicResolvers.Add("GENERATE_ILE", new RPTGENERATE_ILEResolver());
			m_BasicResolvers.Add("BEEPONMSG", new RPTBEEPONMSGResolver());
			m_BasicResolvers.Add("DBMS_JOINS", new RPTDBMS_JOINSResolver());
			m_BasicResolvers.Add("JOIN_TYPE", new RPTJOIN_TYPEResolver());
			// GenerateObject's basic resolver supplies the boolean default true.
			m_BasicResolvers.Add("GenerateObject", new RPTGenerateObjectResolver());
			// A single resolver, not a table entry, assigned after all the tables are filled.
			m_ContextResolver = new RPTContextResolver();
		}

		/// <summary>
		/// Context resolver whose only behavior here is its fixed dependency list.
		/// </summary>
		private class RPTContextResolver : ContextResolverBase
		{
			/// <summary>
			/// These are the context keys it depends on. "Generator" is the key the id-prefixed
			/// visibility checks compare against "-1", "11" and "12".
			/// </summary>
			private string[] m_Dependencies = new string[] { "WEB_COMP", "MAIN_GEN", "CFMTRN", "IS_WEB_GEN", "idConnectivitySupport", "Generator"};
			public override string[] GetDependencies()
			{
				// Returns the field's array itself, so a caller changing it would affect later
				// calls.
				return m_Dependencies;
			}
		}
	}
}
