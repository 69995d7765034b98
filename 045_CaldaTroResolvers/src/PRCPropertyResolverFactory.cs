/*
 * Registers, for each property name of this object kind, the resolver objects that fill the keyed
 * collections inherited from ResolverFactoryBase. Each property gets a basic resolver, and some
 * also get a custom default, visible, valid or applicable resolver, or an after-set handler. All
 * registration happens in the constructor, which also installs a nested context resolver that
 * reports a fixed list of dependency names. A few entries reuse an instance already registered
 * under another key, so those lines rely on the earlier Add having run first.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Visible;
using CaldaTro.Common.Resolvers.Handlers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed factory whose only behavior is the set of registrations made when it is constructed;
	/// the lookups that use them come from the base class.
	/// </summary>
	public sealed class PRCPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Keys are plain strings and must be written exactly as the other registrations for the
		/// same property spell them, so that every kind of resolver for one property shares one
		/// key.
		/// </summary>
		public PRCPropertyResolverFactory()
		{

			// Name is the only property here that combines a basic resolver with an after-set
			// handler and no other custom resolver.
			m_BasicResolvers.Add("Name", new PRCNameResolver());
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());
			// The custom default resolver for Description is added before its basic resolver; the
			// order across different collections does not matter, since the collections are
			// separate.
			m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());

			m_BasicResolvers.Add("Description", new PRCDescriptionResolver());
			m_BasicResolvers.Add("Key", new PRCKeyResolver());
			m_BasicResolvers.Add("ObjIsStyle", new PRCObjIsStyleResolver());
			m_BasicResolvers.Add("Folder", new PRCFolderResolver());
			// The visible resolver for the lowercase key sessiontype pairs with the basic resolver
			// on the next line, which uses the same lowercase spelling.
			m_CustomVisibleResolver.Add("sessiontype", new SessionTypeVisibleResolver());
			m_BasicResolvers.Add("sessiontype", new PRCsessiontypeResolver());
			m_BasicResolvers.Add("IsMain", new PRCIsMainResolver());
			m_BasicResolvers.Add("Signatures", new PRCSignaturesResolver());
			m_BasicResolvers.Add("PublicMethods", new PRCPublicMethodsResolver());
			m_BasicResolvers.Add("CALL_PROTOCOL", new PRCCALL_PROTOCOLResolver());
			m_BasicResolvers.Add("HelpKeyword", new PRCHelpKeywordResolver());

			m_BasicResolvers.Add("VALLEVAN_METADATA", new PRCVALLEVAN_METADATAResolver());
			m_BasicResolvers.Add("OBJECT_METADATA", new PRCOBJECT_METADATAResolver());
			m_BasicResolvers.Add("DKL_DEPENDENCIES_PROPS", new PRCDKL_DEPENDENCIES_PROPSResolver());
			m_BasicResolvers.Add("DKL_LAYOUT", new PRCDKL_LAYOUTResolver());
			m_BasicResolvers.Add("VALLEVAN_TYPE", new PRCVALLEVAN_TYPEResolver());

			m_BasicResolvers.Add("WORKFLOW_METADATA", new PRCWORKFLOW_METADATAResolver());
			m_BasicResolvers.Add("USER_METADATA", new PRCUSER_METADATAResolver());

			m_BasicResolvers.Add("DKL_CUSTOM_PROPERTIES", new PRCDKL_CUSTOM_PROPERTIESResolver());
			m_BasicResolvers.Add("DKL_BUILTIN_PROPERTIES", new PRCDKL_BUILTIN_PROPERTIESResolver());
			m_BasicResolvers.Add("DKL_REF_BY_CANDIDATE", new PRCDKL_REF_BY_CANDIDATEResolver());
			m_BasicResolvers.Add("DKL_VERSION", new PRCDKL_VERSIONResolver());
			m_BasicResolvers.Add("DKL_DATASET_TOUSE", new PRCDKL_DATASET_TOUSEResolver());
			m_BasicResolvers.Add("DKL_READ_UNCOMMITED_DP", new PRCDKL_READ_UNCOMMITED_DPResolver());
			m_BasicResolvers.Add("DKL_ACTIONS", new PRCDKL_ACTIONSResolver());

			m_BasicResolvers.Add("Theme", new PRCThemeResolver());
			// Theme pairs its basic resolver with a custom default resolver of its own.
			m_CustomDefaultResolver.Add("Theme", new ThemeDefaultResolver());
			m_BasicResolvers.Add("COMPRESS_HTML", new PRCCOMPRESS_HTMLResolver());

			m_BasicResolvers.Add("USE_ENCRYPTION", new PRCUSE_ENCRYPTIONResolver());
			// The default for USE_ENCRYPTION comes from a resolver whose class name ties it to an
			// environment setting; HTTP_PROTOCOL and WEB_SECURITY_LEVEL below follow the same
			// pattern with their own resolvers.
			m_CustomDefaultResolver.Add("USE_ENCRYPTION", new FromEnvironmentDefaultResolver_EncryptUrlParameters());
			// This valid-resolver instance is created once here and registered again under
			// HTTP_PROTOCOL and WEB_SECURITY_LEVEL, so all three properties share one validator
			// object.
			m_CustomValidResolver.Add("USE_ENCRYPTION", new RemoveUmpvValidResolver());
			m_BasicResolvers.Add("HTTP_PROTOCOL", new PRCHTTP_PROTOCOLResolver());
			m_CustomDefaultResolver.Add("HTTP_PROTOCOL", new FromEnvironmentDefaultResolver_ProtocolSpecification());
			// Reads the entry stored under USE_ENCRYPTION just above, so this line must stay after
			// that Add or the key will not be present yet.
			m_CustomValidResolver.Add("HTTP_PROTOCOL", m_CustomValidResolver["USE_ENCRYPTION"]);
			m_BasicResolvers.Add("WEB_SECURITY_LEVEL", new PRCWEB_SECURITY_LEVELResolver());
			m_CustomDefaultResolver.Add("WEB_SECURITY_LEVEL", new FromEnvironmentDefaultResolver_WebSecurityLevel());
			// Same shared instance as for HTTP_PROTOCOL; it depends on the USE_ENCRYPTION entry
			// having been added earlier in this constructor.
			m_CustomValidResolver.Add("WEB_SECURITY_LEVEL", m_CustomValidResolver["USE_ENCRYPTION"]);
			m_BasicResolvers.Add("ExposeUsingNativeSoapSupport", new PRCExposeUsingNativeSoapSupportResolver());
			// ExposeUsingNativeSoapSupport has a custom visible resolver in addition to its basic
			// resolver.
			m_CustomVisibleResolver.Add("ExposeUsingNativeSoapSupport", new ObjUseNativeSoapVisibleResolver());
			m_BasicResolvers.Add("AppTitle", new PRCAppTitleResolver());
			m_BasicResolvers.Add("AppIcon", new PRCAppIconResolver());
			m_BasicResolvers.Add("AppLocation", new PRCAppLocationResolver());
			m_BasicResolvers.Add("AppGenerator", new PRCAppGeneratorResolver());
			m_CustomDefaultResolver.Add("AppGenerator", new ObjectGeneratorDefaultResolver());

			// IntegratedSecurityLevel is registered in four collections (applicable, visible,
			// default and basic), more than most properties in this factory.
			m_CustomApplicableResolver.Add("IntegratedSecurityLevel", new IntegratedSecurityLevelApplyResolver());
			m_CustomVisibleResolver.Add("IntegratedSecurityLevel", new IntegratedSecurityVisibleResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityLevel", new IntegratedSecurityLevelDefaultResolverFormVersion());
			m_BasicResolvers.Add("IntegratedSecurityLevel", new PRCIntegratedSecurityLevelResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityPermissionPrefix", new IntegratedSecurityPermissionPrefixDefaultResolver());
			m_CustomApplicableResolver.Add("IntegratedSecurityPermissionPrefix", new IntegratedSecurityPermissionPrefixApplyResolver());
			m_CustomValidResolver.Add("IntegratedSecurityPermissionPrefix", new IntegratedSecurityPermissionPrefixValidResolver());
			m_BasicResolvers.Add("IntegratedSecurityPermissionPrefix", new PRCIntegratedSecurityPermissionPrefixResolver());
			m_BasicResolvers.Add("IntegratedSecurityObjClientID", new PRCIntegratedSecurityObjClientIDResolver());
			m_CustomApplicableResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityApplicationClientApplyResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdDefaultResolver());
			m_CustomValidResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdValidResolver());
			// The client ID has resolvers in five collections, including an after-set handler; the
			// client secret below mirrors this set.
			m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdAfterSetHandler());

			m_BasicResolvers.Add("IntegratedSecurityObjClientSecret", new PRCIntegratedSecurityObjClientSecretResolver());
			// The client secret reuses the applicable resolver registered for the client ID, so
			// both properties share one instance; this Add must stay after the client ID entry is
			// added.
			m_CustomApplicableResolver.Add("IntegratedSecurityObjClientSecret", m_CustomApplicableResolver["IntegratedSecurityObjClientID"]);
			m_CustomDefaultResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretDefaultResolver());
			m_CustomValidResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretValidResolver());
			m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretAfterSetHandler());
			// The encryption-key property has a default resolver, an after-set handler and a basic
			// resolver, but no applicable or valid resolver.
			m_CustomDefaultResolver.Add("IntegratedSecurityObjClientEncriptionKey", new IntegratedSecurityClientEncryptionKeyDefaultResolver());
			m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientEncriptionKey", new IntegratedSecurityClientEncryptionKeyAfterSetHandler());
			m_BasicResolvers.Add("IntegratedSecurityObjClientEncriptionKey", new PRCIntegratedSecurityObjClientEncriptionKeyResolver());

			m_CustomDefaultResolver.Add("idConnectivitySupport", new ConnectivitySupportDefaultResolver());
			m_BasicResolvers.Add("idConnectivitySupport", new PRCidConnectivitySupportResolver());
			m_BasicResolvers.Add("ObjAlreadyPrivate", new PRCObjAlreadyPrivateResolver());
			m_BasicResolvers.Add("PrivateObject", new PRCPrivateObjectResolver());
			m_BasicResolvers.Add("ObjCopyright", new PRCObjCopyrightResolver());
			m_BasicResolvers.Add("ObjBuyer", new PRCObjBuyerResolver());
			m_BasicResolvers.Add("ObjPurpose", new PRCObjPurposeResolver());
			m_BasicResolvers.Add("DKL_PERMISSION_BASE_ID", new PRCDKL_PERMISSION_BASE_IDResolver());
			m_BasicResolvers.Add("DKL_ROLES", new PRCDKL_ROLESResolver());
			// OUTPUT gets a default resolver whose class name refers to reports; the related
			// OUTPUT_DEV_LOC and PRINT_CUST_LAYOUT keys that follow have only basic resolvers.
			m_CustomDefaultResolver.Add("OUTPUT", new ReportOutputDefaultResolver());
			m_BasicResolvers.Add("OUTPUT", new PRCOUTPUTResolver());
			m_BasicResolvers.Add("OUTPUT_DEV_LOC", new PRCOUTPUT_DEV_LOCResolver());
			m_BasicResolvers.Add("PRINT_CUST_LAYOUT", new PRCPRINT_CUST_LAYOUTResolver());
			m_BasicResolvers.Add("ConfirmTransaction", new PRCConfirmTransactionResolver());
			m_BasicResolvers.Add("CONFIRM", new PRCCONFIRMResolver());
			m_BasicResolvers.Add("CANCEL", new PRCCANCELResolver());
			m_BasicResolvers.Add("LSTPFOOT", new PRCLSTPFOOTResolver());
			m_BasicResolvers.Add("AUTOCENTER", new PRCAUTOCENTERResolver());
			m_BasicResolvers.Add("SOAP_CANCELERROR", new PRCSOAP_CANCELERRORResolver());
			m_BasicResolvers.Add("SOAP_NAMESPACE", new PRCSOAP_NAMESPACEResolver());
			// SOAP_NAMESPACE adds a default resolver after its basic resolver; the separate SOAP
			// key registered further down has no custom default.
			m_CustomDefaultResolver.Add("SOAP_NAMESPACE", new ExposedNamespaceDefaultResolver());
			m_BasicResolvers.Add("EXECUTE_IN_NEW_UTL", new PRCEXECUTE_IN_NEW_UTLResolver());
			m_BasicResolvers.Add("IS_CS_SCRIPT", new PRCIS_CS_SCRIPTResolver());

			m_BasicResolvers.Add("idISPRCWEBSERVICE", new PRCidISPRCWEBSERVICEResolver());
			m_BasicResolvers.Add("SOAP", new PRCSOAPResolver());
			m_BasicResolvers.Add("REST", new PRCRESTResolver());

			m_BasicResolvers.Add("idISBCEJB", new PRCidISBCEJBResolver());
			m_BasicResolvers.Add("idTRN_Type", new PRCidTRN_TypeResolver());
			m_BasicResolvers.Add("idTRN_Attribute", new PRCidTRN_AttributeResolver());
			m_BasicResolvers.Add("idJNDI_Name", new PRCidJNDI_NameResolver());
			// Among the keys in this group, only idJNDI_Name has a custom default resolver.
			m_CustomDefaultResolver.Add("idJNDI_Name", new ObjectJNDI_NameDefaultResolver());
			m_BasicResolvers.Add("idDEST_Type", new PRCidDEST_TypeResolver());
			m_BasicResolvers.Add("idCON_FACTORY_JNDI_Name", new PRCidCON_FACTORY_JNDI_NameResolver());
			m_BasicResolvers.Add("idDEST_JNDI_Name", new PRCidDEST_JNDI_NameResolver());

			m_BasicResolvers.Add("CommitOnExit", new PRCCommitOnExitResolver());
			m_CustomDefaultResolver.Add("CommitOnExit", new CommitOnExitDefaultResolver());

			m_CustomDefaultResolver.Add("SPC_WARNINGS_DISABLED", new DisabledWarningsDefaultResolver());
			// The basic resolvers from here to the end of the constructor use class names without
			// the PRC prefix, except TRNCMT and PRT_DDS, which keep it.
			m_BasicResolvers.Add("SPC_WARNINGS_DISABLED", new SPC_WARNINGS_DISABLEDResolver());

			m_CustomDefaultResolver.Add("STD_FUNC_OBJECT", new StandardFunctionsForObjectsDefaultResolver());
			m_CustomValidResolver.Add("STD_FUNC_OBJECT", new StandardFunctionsForObjectsValidResolver());
			// STD_FUNC_OBJECT combines a default, a valid and a basic resolver.
			m_BasicResolvers.Add("STD_FUNC_OBJECT", new STD_FUNC_OBJECTResolver());

			m_BasicResolvers.Add("INITIALIZE_NEW", new INITIALIZE_NEWResolver());
			m_BasicResolvers.Add("NULLVALUE_AS_NULL", new NULLVALUE_AS_NULLResolver());
			m_BasicResolvers.Add("TRNCMT", new PRCTRNCMTResolver());
			m_BasicResolvers.Add("PRT_DDS", new PRCPRT_DDSResolver());
			m_BasicResolvers.Add("GENERATE_ILE", new GENERATE_ILEResolver());
			m_BasicResolvers.Add("BEEPONMSG", new BEEPONMSGResolver());
			m_BasicResolvers.Add("DBMS_JOINS", new DBMS_JOINSResolver());
			m_BasicResolvers.Add("JOIN_TYPE", new JOIN_TYPEResolver());
			m_BasicResolvers.Add("Optimize_copy", new Optimize_copyResolver());
			m_BasicResolvers.Add("CS_ORA_FORUPD", new CS_ORA_FORUPDResolver());
			m_BasicResolvers.Add("GenerateObject", new GenerateObjectResolver());

			// The context resolver is the only entry that is not keyed by a property name; it is
			// set once, after all property registrations.
			m_ContextResolver = new PRCContextResolver();
		}

		/// <summary>
		/// Nested context resolver whose only override reports the names listed in its field.
		/// </summary>
		class PRCContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Holds the five names WEB_COMP, MAIN_GEN, CFMTRN, IS_WEB_GEN and Generator, in that
			/// order, fixed when the instance is created.
			/// </summary>
			private string[] m_Dependencies = new string[] { "WEB_COMP", "MAIN_GEN", "CFMTRN", "IS_WEB_GEN", "Generator" };
			/// <summary>
			/// Returns the field itself rather than a copy, so every call on this instance hands
			/// back the same array object, and any change made to it through one call's result
			/// shows up in later calls.
			/// </summary>
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
}
