/*
 * Registers the CSHARP resolvers for settings, keyed by the setting's exact name, in tables
 * inherited from ResolverFactoryBase. m_BasicResolvers gets one resolver per listed name.
 * m_CustomDefaultResolver, m_CustomValidResolver and m_AfterSetHandlersResolver get extra rules
 * for a few of those names. m_ContextResolver is set last. All of this work happens in the
 * constructor, so each new factory builds its own set of resolver instances.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Maps each CSHARP setting that has a resolver of its own in this assembly to it, and adds the
	/// shared default, validation and after-set rules that the other generators' factories give the
	/// same settings. A setting with no entry here answers from its definition alone.
	/// </summary>
	public sealed class CSHARPPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Every table is filled here and nothing is added afterwards. A name may appear in several
		/// tables, but only once within a single table.
		/// </summary>
		public CSHARPPropertyResolverFactory()
		{
			// The first group covers the MAIN_GEN, MAIN_DBMS and IS_WEB_GEN settings, each mapped
			// to its own CSHARP resolver class.
			m_BasicResolvers.Add("MAIN_GEN", new CSHARPMAIN_GENResolver());
			m_BasicResolvers.Add("MAIN_DBMS", new CSHARPMAIN_DBMSResolver());
			m_BasicResolvers.Add("IS_WEB_GEN", new CSHARPIS_WEB_GENResolver());
			m_BasicResolvers.Add("HelpKeyword", new CSHARPHelpKeywordResolver());
			// The DKL_ entries run through DKL_MDL_PERMISSION_BASE_ID, interrupted only by
			// VS_VERSION. Each key is paired with the resolver whose class name repeats it after
			// the CSHARP prefix.
			m_BasicResolvers.Add("DKL_CONNECTIONSTRING_KEY", new CSHARPDKL_CONNECTIONSTRING_KEYResolver());
			m_BasicResolvers.Add("DKL_TARGET_FRAMEWORK", new CSHARPDKL_TARGET_FRAMEWORKResolver());
			m_BasicResolvers.Add("DKL_READ_UNCOMMITED_BC", new CSHARPDKL_READ_UNCOMMITED_BCResolver());
			m_BasicResolvers.Add("DKL_READ_UNCOMMITED_DP", new CSHARPDKL_READ_UNCOMMITED_DPResolver());
			m_BasicResolvers.Add("DKL_CLR_STORE_PROCS", new CSHARPDKL_CLR_STORE_PROCSResolver());
			m_BasicResolvers.Add("DKL_REOR_PATH", new CSHARPDKL_REOR_PATHResolver());
			m_BasicResolvers.Add("VS_VERSION", new CSHARPVS_VERSIONResolver());
			m_BasicResolvers.Add("DKL_USE_TRN_REORG", new CSHARPDKL_USE_TRN_REORGResolver());
			m_BasicResolvers.Add("DKL_CHECK_INTEGRITY", new CSHARPDKL_CHECK_INTEGRITYResolver());
			m_BasicResolvers.Add("DKL_PRESERVE_CASING", new CSHARPDKL_PRESERVE_CASINGResolver());
			m_BasicResolvers.Add("DKL_OPTIMIZED_FORREMOTING", new CSHARPDKL_OPTIMIZED_FORREMOTINGResolver());
			m_BasicResolvers.Add("DKL_DSET_ERRORMANAGEMENT", new CSHARPDKL_DSET_ERRORMANAGEMENTResolver());
			m_BasicResolvers.Add("DKL_ADDINS", new CSHARPDKL_ADDINSResolver());
			m_BasicResolvers.Add("DKL_ACTIONS", new CSHARPDKL_ACTIONSResolver());
			m_BasicResolvers.Add("DKL_USE_ENTLIB_CONFIG", new CSHARPDKL_USE_ENTLIB_CONFIGResolver());
			m_BasicResolvers.Add("DKL_MDL_PERMISSION_BASE_ID", new CSHARPDKL_MDL_PERMISSION_BASE_IDResolver());
			// These entries map one name to one resolver and add no extra rules.
			m_BasicResolvers.Add("CONFIRM", new CSHARPCONFIRMResolver());
			m_BasicResolvers.Add("DMENU_MAK", new CSHARPDMENU_MAKResolver());
			m_BasicResolvers.Add("NATIVE_SOAP_SUPPORT", new CSHARPNATIVE_SOAP_SUPPORTResolver());
			m_BasicResolvers.Add("CSHARP_NAME_SPACE", new CSHARPCSHARP_NAME_SPACEResolver());
			m_BasicResolvers.Add("STRONG_NAMED_ASSEMBLY", new CSHARPSTRONG_NAMED_ASSEMBLYResolver());
			m_BasicResolvers.Add("ASSEMBLY_VERSION", new CSHARPASSEMBLY_VERSIONResolver());
			m_BasicResolvers.Add("CSHARP_COMPILER_FLAGS", new CSHARPCSHARP_COMPILER_FLAGSResolver());
			m_BasicResolvers.Add("PROTOTYPE_BUILD", new CSHARPPROTOTYPE_BUILDResolver());
			m_BasicResolvers.Add("CSHARP_CFG_HNDLR", new CSHARPCSHARP_CFG_HNDLRResolver());
			m_BasicResolvers.Add("OVERWRITE_VIRTUALDIR", new CSHARPOVERWRITE_VIRTUALDIRResolver());
			m_BasicResolvers.Add("CACHING", new CSHARPCACHINGResolver());
			m_BasicResolvers.Add("HARDLY_EVER_TTL", new CSHARPHARDLY_EVER_TTLResolver());
			m_BasicResolvers.Add("TIME_TO_TIME_TTL", new CSHARPTIME_TO_TIME_TTLResolver());
			// Keys are registered exactly as the settings are spelled, including the lowercase
			// "threshold" and mixed-case names such as "Optimize_copy". A lookup must use the same
			// spelling to find them.
			m_BasicResolvers.Add("threshold", new CSHARPthresholdResolver());
			m_BasicResolvers.Add("LOG_OUTPUT", new CSHARPLOG_OUTPUTResolver());
			m_BasicResolvers.Add("TRACE_FILE", new CSHARPTRACE_FILEResolver());
			// CS_REORG is the only name here with an after-set handler. That handler lives in its
			// own table, so it is kept alongside the basic resolver registered on the next line
			// and does not replace it.
			m_AfterSetHandlersResolver.Add("CS_REORG", new DeployToCloudSettingAfterSetHandler());
			m_BasicResolvers.Add("CS_REORG", new CSHARPCS_REORGResolver());
			// The CS_ and DBMS-related entries that follow each get only a basic resolver.
			m_BasicResolvers.Add("CS_PUB_DISTR", new CSHARPCS_PUB_DISTRResolver());
			m_BasicResolvers.Add("CS_PUB_DISTR_USER", new CSHARPCS_PUB_DISTR_USERResolver());
			m_BasicResolvers.Add("CS_PUB_DISTR_PASS", new CSHARPCS_PUB_DISTR_PASSResolver());
			m_BasicResolvers.Add("DBMS_JOINS", new CSHARPDBMS_JOINSResolver());
			m_BasicResolvers.Add("JOIN_TYPE", new CSHARPJOIN_TYPEResolver());
			m_BasicResolvers.Add("COMMITMENT", new CSHARPCOMMITMENTResolver());
			m_BasicResolvers.Add("ISOLATION_LEVEL", new CSHARPISOLATION_LEVELResolver());
			m_BasicResolvers.Add("INITIALIZE_NEW", new CSHARPINITIALIZE_NEWResolver());
			m_BasicResolvers.Add("NULLVALUE_AS_NULL", new CSHARPNULLVALUE_AS_NULLResolver());
			m_BasicResolvers.Add("CS_NAMESPACE_RPC400", new CSHARPCS_NAMESPACE_RPC400Resolver());
			m_BasicResolvers.Add("CS_BLOB_PATH", new CSHARPCS_BLOB_PATHResolver());
			m_BasicResolvers.Add("LOGIN_AS_USERID", new CSHARPLOGIN_AS_USERIDResolver());
			m_BasicResolvers.Add("MAX_CURSOR", new CSHARPMAX_CURSORResolver());
			m_BasicResolvers.Add("Optimize_copy", new CSHARPOptimize_copyResolver());
			m_BasicResolvers.Add("Hint_firstrows", new CSHARPHint_firstrowsResolver());
			// Each of the six EVENT_ settings, before and after commit, rollback and connect, gets
			// a resolver of its own.
			m_BasicResolvers.Add("EVENT_BEFORE_COMMIT", new CSHARPEVENT_BEFORE_COMMITResolver());
			m_BasicResolvers.Add("EVENT_AFTER_COMMIT", new CSHARPEVENT_AFTER_COMMITResolver());
			m_BasicResolvers.Add("EVENT_BEFORE_ROLLBACK", new CSHARPEVENT_BEFORE_ROLLBACKResolver());
			m_BasicResolvers.Add("EVENT_AFTER_ROLLBACK", new CSHARPEVENT_AFTER_ROLLBACKResolver());
			m_BasicResolvers.Add("EVENT_BEFORE_CONNECT", new CSHARPEVENT_BEFORE_CONNECTResolver());
			m_BasicResolvers.Add("EVENT_AFTER_CONNECT", new CSHARPEVENT_AFTER_CONNECTResolver());
			m_BasicResolvers.Add("ENABLE_MANAGEMENT", new CSHARPENABLE_MANAGEMENTResolver());
			m_BasicResolvers.Add("ConfirmTransaction", new CSHARPConfirmTransactionResolver());
			m_BasicResolvers.Add("AttWidthScale", new CSHARPAttWidthScaleResolver());
			m_BasicResolvers.Add("SUBFILE_ORDER", new CSHARPSUBFILE_ORDERResolver());
			m_BasicResolvers.Add("WORKFILE_LINES", new CSHARPWORKFILE_LINESResolver());
			// The "id" prefix of idUSE_WEB_DATEPICKER is part of the key and must be kept in any
			// lookup.
			m_BasicResolvers.Add("idUSE_WEB_DATEPICKER", new CSHARPidUSE_WEB_DATEPICKERResolver());
			m_BasicResolvers.Add("WNUM_DATEPICKER", new CSHARPWNUM_DATEPICKERResolver());
			m_BasicResolvers.Add("FIRST_WD_DATEPICKER", new CSHARPFIRST_WD_DATEPICKERResolver());
			m_BasicResolvers.Add("FIELD_EXIT", new CSHARPFIELD_EXITResolver());
			// The KEY_ entries from KEY_HELP to KEY_MOREKEYS each get a separate resolver class,
			// one per key.
			m_BasicResolvers.Add("ASSIGNED_FNC_KEYS", new CSHARPASSIGNED_FNC_KEYSResolver());
			m_BasicResolvers.Add("KEY_HELP", new CSHARPKEY_HELPResolver());
			m_BasicResolvers.Add("KEY_CHECK", new CSHARPKEY_CHECKResolver());
			m_BasicResolvers.Add("KEY_EXIT", new CSHARPKEY_EXITResolver());
			m_BasicResolvers.Add("KEY_PROMPT", new CSHARPKEY_PROMPTResolver());
			m_BasicResolvers.Add("KEY_REFRESH", new CSHARPKEY_REFRESHResolver());
			m_BasicResolvers.Add("KEY_INSERT", new CSHARPKEY_INSERTResolver());
			m_BasicResolvers.Add("KEY_PREVIOUS", new CSHARPKEY_PREVIOUSResolver());
			m_BasicResolvers.Add("KEY_NEXT", new CSHARPKEY_NEXTResolver());
			m_BasicResolvers.Add("KEY_RETRIEVE", new CSHARPKEY_RETRIEVEResolver());
			m_BasicResolvers.Add("KEY_MENU", new CSHARPKEY_MENUResolver());
			m_BasicResolvers.Add("KEY_UPDATE", new CSHARPKEY_UPDATEResolver());
			m_BasicResolvers.Add("KEY_CANCEL", new CSHARPKEY_CANCELResolver());
			m_BasicResolvers.Add("KEY_DELETE", new CSHARPKEY_DELETEResolver());
			m_BasicResolvers.Add("KEY_DISPLAY", new CSHARPKEY_DISPLAYResolver());
			m_BasicResolvers.Add("KEY_SELECT", new CSHARPKEY_SELECTResolver());
			m_BasicResolvers.Add("KEY_FIRST", new CSHARPKEY_FIRSTResolver());
			m_BasicResolvers.Add("KEY_LAST", new CSHARPKEY_LASTResolver());
			m_BasicResolvers.Add("KEY_ENTER", new CSHARPKEY_ENTERResolver());
			m_BasicResolvers.Add("KEY_MOREKEYS", new CSHARPKEY_MOREKEYSResolver());
			m_BasicResolvers.Add("PRN_DLG", new CSHARPPRN_DLGResolver());
			m_BasicResolvers.Add("PRINT_CUST_LAYOUT", new CSHARPPRINT_CUST_LAYOUTResolver());
			m_BasicResolvers.Add("PRINT_LAYOUT_METADATA_DIR", new CSHARPPRINT_LAYOUT_METADATA_DIRResolver());
			m_BasicResolvers.Add("CTOD_FMT", new CSHARPCTOD_FMTResolver());
			m_BasicResolvers.Add("YEAR_LIMIT", new CSHARPYEAR_LIMITResolver());
			m_BasicResolvers.Add("BLANK_EMPTY_DATE", new CSHARPBLANK_EMPTY_DATEResolver());
			m_BasicResolvers.Add("USE_DOTNET_CONTROLS", new CSHARPUSE_DOTNET_CONTROLSResolver());
			m_BasicResolvers.Add("EXPAND_DYNAMIC_CALL", new CSHARPEXPAND_DYNAMIC_CALLResolver());
			// AutomaticPrompts takes its default value from a shared default resolver and also has
			// its own basic resolver. The two sit in different tables.
			m_CustomDefaultResolver.Add("AutomaticPrompts", new AutomaticPromptsDefaultResolver());
			m_BasicResolvers.Add("AutomaticPrompts", new CSHARPAutomaticPromptsResolver());
			m_BasicResolvers.Add("TYPE_ERRORS", new CSHARPTYPE_ERRORSResolver());
			// STD_FUNC, like AutomaticPrompts, pairs a shared default resolver with a CSHARP basic
			// resolver.
			m_CustomDefaultResolver.Add("STD_FUNC", new StandardFunctionsForEnvironmentDefaultResolver());
			m_BasicResolvers.Add("STD_FUNC", new CSHARPSTD_FUNCResolver());
			// SPC_WARNINGS_DISABLED gets a shared default resolver, while SPC_WARNINGS_AS_ERRORS
			// below gets only a basic resolver.
			m_CustomDefaultResolver.Add("SPC_WARNINGS_DISABLED", new DisabledWarningsDefaultResolver());
			m_BasicResolvers.Add("SPC_WARNINGS_DISABLED", new CSHARPSPC_WARNINGS_DISABLEDResolver());
			m_BasicResolvers.Add("SPC_WARNINGS_AS_ERRORS", new CSHARPSPC_WARNINGS_AS_ERRORSResolver());
			m_BasicResolvers.Add("WEB_AUTO_FOCUS", new CSHARPWEB_AUTO_FOCUSResolver());
			m_BasicResolvers.Add("TMPMEDIA_DIR", new CSHARPTMPMEDIA_DIRResolver());
			m_BasicResolvers.Add("WEB_IMAGE_DIR", new CSHARPWEB_IMAGE_DIRResolver());
			m_BasicResolvers.Add("IE_COMPATIBILITY", new CSHARPIE_COMPATIBILITYResolver());
			m_BasicResolvers.Add("JAVASCRIPT_DEBUG_MODE", new CSHARPJAVASCRIPT_DEBUG_MODEResolver());
			m_BasicResolvers.Add("JAVA_EXE_PATH", new CSHARPJAVA_EXE_PATHResolver());
			m_BasicResolvers.Add("COMPRESS_HTML", new CSHARPCOMPRESS_HTMLResolver());
			m_BasicResolvers.Add("HELPURL", new CSHARPHELPURLResolver());
			// Compiler is the only setting registered in three tables: default, validity and
			// basic. It is also the only entry in m_CustomValidResolver.
			m_CustomDefaultResolver.Add("Compiler", new DotNetCompilerDefaultResolver());
			m_CustomValidResolver.Add("Compiler", new FileExistValidResolver());
			m_BasicResolvers.Add("Compiler", new CSHARPCompilerResolver());
			m_BasicResolvers.Add("ReorganizationOptions", new CSHARPReorganizationOptionsResolver());
			m_BasicResolvers.Add("CreateDataBaseOptions", new CSHARPCreateDataBaseOptionsResolver());
			// DEPLOY_CLOUD, DeployCloudSettingsChanged and the DEPLOY_ entries each get only a
			// basic resolver.
			m_BasicResolvers.Add("DEPLOY_CLOUD", new CSHARPDEPLOY_CLOUDResolver());
			m_BasicResolvers.Add("DeployCloudSettingsChanged", new CSHARPDeployCloudSettingsChangedResolver());
			m_BasicResolvers.Add("DEPLOY_WEBROOT", new CSHARPDEPLOY_WEBROOTResolver());
			m_BasicResolvers.Add("DEPLOY_CLOUD_VIRTUAL_DIRECTORY", new CSHARPDEPLOY_CLOUD_VIRTUAL_DIRECTORYResolver());
			m_BasicResolvers.Add("idWebServer", new CSHARPidWebServerResolver());
			m_BasicResolvers.Add("IIS_VERSION", new CSHARPIIS_VERSIONResolver());
			// WebRoot pairs a shared default resolver with its basic resolver, in the same way as
			// Compiler but without a validity rule.
			m_CustomDefaultResolver.Add("WebRoot", new DotNetWebRootDefaultResolver());
			m_BasicResolvers.Add("WebRoot", new CSHARPWebRootResolver());
			m_BasicResolvers.Add("SEARCHABLE", new CSHARPSEARCHABLEResolver());
			m_BasicResolvers.Add("SEARCH_ENGINE", new CSHARPSEARCH_ENGINEResolver());
			m_BasicResolvers.Add("LUCENE_INDEX_DIRECTORY", new CSHARPLUCENE_INDEX_DIRECTORYResolver());

			// The context resolver is the plain ContextResolverBase, created after all the tables
			// are filled.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
