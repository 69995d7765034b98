/*
 * Fills the inherited resolver tables for the JAVA generator once, in the constructor, keyed by
 * setting name. Most names get one basic resolver. Some also get a custom default (CompilerJava,
 * PACKAGE, AutomaticPrompts, STD_FUNC, SPC_WARNINGS_DISABLED, Classpath, Make, InterpreterPath), a
 * custom validity check (CompilerJava, PACKAGE, InterpreterPath) or an after-set handler
 * (CS_REORG). The context resolver is set last. Each resolver object is created once here, so a
 * single instance answers every lookup of its setting through this factory.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Maps each JAVA setting that has a resolver of its own in this assembly to it, and adds the
	/// shared default, validation and after-set rules that the other generators' factories give the
	/// same settings. A setting with no entry here answers from its definition alone.
	/// </summary>
	public sealed class JAVAPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Order mostly carries no meaning, since each Add writes its own key in its own table, but
		/// the InterpreterPath validity entry reads the CompilerJava entry, which must already be
		/// present.
		/// </summary>
		public JAVAPropertyResolverFactory()
		{
			// CompilerJava has three layers: a custom default, a FileExistValidResolver for
			// validity and the JAVA basic resolver; each sits in its own table under the same key,
			// so one name may appear in several tables.
			m_CustomDefaultResolver.Add("CompilerJava", new JavaCompilerDefaultResolver());
			m_CustomValidResolver.Add("CompilerJava", new FileExistValidResolver());
			m_BasicResolvers.Add("CompilerJava", new JAVACompilerJavaResolver());
			m_BasicResolvers.Add("MAIN_GEN", new JAVAMAIN_GENResolver());
			m_BasicResolvers.Add("MAIN_DBMS", new JAVAMAIN_DBMSResolver());
			// IS_WEB_GEN is the setting the CSHARPCF resolvers test in IsVisible and list as a
			// dependency; here it gets a JAVA resolver of its own.
			m_BasicResolvers.Add("IS_WEB_GEN", new JAVAIS_WEB_GENResolver());
			m_BasicResolvers.Add("HelpKeyword", new JAVAHelpKeywordResolver());
			m_BasicResolvers.Add("CONFIRM", new JAVACONFIRMResolver());
			m_BasicResolvers.Add("NATIVE_SOAP_SUPPORT", new JAVANATIVE_SOAP_SUPPORTResolver());
			m_BasicResolvers.Add("SMTP_HOST", new JAVASMTP_HOSTResolver());
			// PACKAGE, like CompilerJava, gets both a custom default and a custom validity check
			// on top of its basic resolver.
			m_CustomDefaultResolver.Add("PACKAGE", new JavaPackageNameDefaultResolver());
			m_CustomValidResolver.Add("PACKAGE", new JavaPackageNameValidResolver());
			m_BasicResolvers.Add("PACKAGE", new JAVAPACKAGEResolver());
			m_BasicResolvers.Add("DECIMAL_MATH", new JAVADECIMAL_MATHResolver());
			// CS_REORG is the only setting given an after-set handler,
			// DeployToCloudSettingAfterSetHandler, in addition to its basic resolver.
			m_AfterSetHandlersResolver.Add("CS_REORG", new DeployToCloudSettingAfterSetHandler());
			m_BasicResolvers.Add("CS_REORG", new JAVACS_REORGResolver());
			// These literal keys equal the DBMS_JOINS and JOIN_TYPE constants in
			// WebPanelPropertyIds; both strings must stay identical for them to name the same
			// setting.
			m_BasicResolvers.Add("DBMS_JOINS", new JAVADBMS_JOINSResolver());
			m_BasicResolvers.Add("JOIN_TYPE", new JAVAJOIN_TYPEResolver());
			m_BasicResolvers.Add("COMMITMENT", new JAVACOMMITMENTResolver());
			m_BasicResolvers.Add("ISOLATION_LEVEL", new JAVAISOLATION_LEVELResolver());
			m_BasicResolvers.Add("INITIALIZE_NEW", new JAVAINITIALIZE_NEWResolver());
			m_BasicResolvers.Add("NULLVALUE_AS_NULL", new JAVANULLVALUE_AS_NULLResolver());
			m_BasicResolvers.Add("DISTRIBUTED_TRN", new JAVADISTRIBUTED_TRNResolver());
			m_BasicResolvers.Add("CS_NAMESPACE_RPC400", new JAVACS_NAMESPACE_RPC400Resolver());
			m_BasicResolvers.Add("CS_BLOB_PATH", new JAVACS_BLOB_PATHResolver());
			m_BasicResolvers.Add("LOGIN_AS_USERID", new JAVALOGIN_AS_USERIDResolver());
			m_BasicResolvers.Add("MAX_CURSOR", new JAVAMAX_CURSORResolver());
			m_BasicResolvers.Add("Optimize_copy", new JAVAOptimize_copyResolver());
			// Hint_firstrows keeps its mixed case as a key, matching the WebPanelPropertyIds
			// constant of the same name.
			m_BasicResolvers.Add("Hint_firstrows", new JAVAHint_firstrowsResolver());
			m_BasicResolvers.Add("LDAP_LOGIN", new JAVALDAP_LOGINResolver());
			m_BasicResolvers.Add("LDAP_HOST", new JAVALDAP_HOSTResolver());
			m_BasicResolvers.Add("LDAP_AUTH", new JAVALDAP_AUTHResolver());
			m_BasicResolvers.Add("LDAP_PRINCIPAL", new JAVALDAP_PRINCIPALResolver());
			m_BasicResolvers.Add("LDAP_USERID_TYPE", new JAVALDAP_USERID_TYPEResolver());
			m_BasicResolvers.Add("CACHING", new JAVACACHINGResolver());
			m_BasicResolvers.Add("HARDLY_EVER_TTL", new JAVAHARDLY_EVER_TTLResolver());
			m_BasicResolvers.Add("TIME_TO_TIME_TTL", new JAVATIME_TO_TIME_TTLResolver());
			m_BasicResolvers.Add("CACHE_STORAGE_SIZE", new JAVACACHE_STORAGE_SIZEResolver());
			m_BasicResolvers.Add("JDBCLogEnabled", new JAVAJDBCLogEnabledResolver());
			m_BasicResolvers.Add("JDBCUniqueName", new JAVAJDBCUniqueNameResolver());
			m_BasicResolvers.Add("JDBC_LOG", new JAVAJDBC_LOGResolver());
			m_BasicResolvers.Add("JDBCLogPath", new JAVAJDBCLogPathResolver());
			m_BasicResolvers.Add("JDBCLogLevel", new JAVAJDBCLogLevelResolver());
			m_BasicResolvers.Add("JDBCLogBuffer", new JAVAJDBCLogBufferResolver());
			m_BasicResolvers.Add("JDBCLogDetail", new JAVAJDBCLogDetailResolver());
			m_BasicResolvers.Add("EVENT_BEFORE_COMMIT", new JAVAEVENT_BEFORE_COMMITResolver());
			m_BasicResolvers.Add("EVENT_AFTER_COMMIT", new JAVAEVENT_AFTER_COMMITResolver());
			m_BasicResolvers.Add("EVENT_BEFORE_ROLLBACK", new JAVAEVENT_BEFORE_ROLLBACKResolver());
			m_BasicResolvers.Add("EVENT_AFTER_ROLLBACK", new JAVAEVENT_AFTER_ROLLBACKResolver());
			m_BasicResolvers.Add("EVENT_BEFORE_CONNECT", new JAVAEVENT_BEFORE_CONNECTResolver());
			m_BasicResolvers.Add("EVENT_AFTER_CONNECT", new JAVAEVENT_AFTER_CONNECTResolver());
			m_BasicResolvers.Add("ENABLE_MANAGEMENT", new JAVAENABLE_MANAGEMENTResolver());
			m_BasicResolvers.Add("ConfirmTransaction", new JAVAConfirmTransactionResolver());
			m_BasicResolvers.Add("AUTOCENTER", new JAVAAUTOCENTERResolver());
			m_BasicResolvers.Add("AttWidthScale", new JAVAAttWidthScaleResolver());
			m_BasicResolvers.Add("FormClassSelector", new JAVAFormClassSelectorResolver());
			m_BasicResolvers.Add("STATUSBAR", new JAVASTATUSBARResolver());
			m_BasicResolvers.Add("SHOW_FRM", new JAVASHOW_FRMResolver());
			m_BasicResolvers.Add("FC_READONLY", new JAVAFC_READONLYResolver());
			m_BasicResolvers.Add("SUBFILE_ORDER", new JAVASUBFILE_ORDERResolver());
			m_BasicResolvers.Add("KEY_FIRST", new JAVAKEY_FIRSTResolver());
			m_BasicResolvers.Add("KEY_LAST", new JAVAKEY_LASTResolver());
			m_BasicResolvers.Add("KEY_ENTER", new JAVAKEY_ENTERResolver());
			m_BasicResolvers.Add("KEY_MOREKEYS", new JAVAKEY_MOREKEYSResolver());
			m_BasicResolvers.Add("PRN_DLG", new JAVAPRN_DLGResolver());
			m_BasicResolvers.Add("GRAPH_RPT_OUTPUT", new JAVAGRAPH_RPT_OUTPUTResolver());
			m_BasicResolvers.Add("TEXT_RPT_OUTPUT", new JAVATEXT_RPT_OUTPUTResolver());
			m_BasicResolvers.Add("PRINT_CUST_LAYOUT", new JAVAPRINT_CUST_LAYOUTResolver());
			m_BasicResolvers.Add("PRINT_LAYOUT_METADATA_DIR", new JAVAPRINT_LAYOUT_METADATA_DIRResolver());
			m_BasicResolvers.Add("RV_MAXIMIZE", new JAVARV_MAXIMIZEResolver());
			m_BasicResolvers.Add("RV_ONTOP", new JAVARV_ONTOPResolver());
			m_BasicResolvers.Add("RV_MODAL", new JAVARV_MODALResolver());
			m_BasicResolvers.Add("HELP_MODE", new JAVAHELP_MODEResolver());
			m_BasicResolvers.Add("HELP_BASEURL", new JAVAHELP_BASEURLResolver());
			m_BasicResolvers.Add("CALC", new JAVACALCResolver());
			m_BasicResolvers.Add("CALENDAR", new JAVACALENDARResolver());
			m_BasicResolvers.Add("CTOD_FMT", new JAVACTOD_FMTResolver());
			m_BasicResolvers.Add("YEAR_LIMIT", new JAVAYEAR_LIMITResolver());
			m_BasicResolvers.Add("BLANK_EMPTY_DATE", new JAVABLANK_EMPTY_DATEResolver());
			m_BasicResolvers.Add("EXPAND_DYNAMIC_CALL", new JAVAEXPAND_DYNAMIC_CALLResolver());
			// AutomaticPrompts, STD_FUNC and SPC_WARNINGS_DISABLED each also get a shared custom
			// default resolver alongside the JAVA basic resolver registered next to it.
			m_CustomDefaultResolver.Add("AutomaticPrompts", new AutomaticPromptsDefaultResolver());
			m_BasicResolvers.Add("AutomaticPrompts", new JAVAAutomaticPromptsResolver());
			m_BasicResolvers.Add("TYPE_ERRORS", new JAVATYPE_ERRORSResolver());
			m_CustomDefaultResolver.Add("STD_FUNC", new StandardFunctionsForEnvironmentDefaultResolver());
			m_BasicResolvers.Add("STD_FUNC", new JAVASTD_FUNCResolver());
			// SPC_WARNINGS_DISABLED matches the WebPanelPropertyIds constant;
			// SPC_WARNINGS_AS_ERRORS, registered next, gets no custom default.
			m_CustomDefaultResolver.Add("SPC_WARNINGS_DISABLED", new DisabledWarningsDefaultResolver());
			m_BasicResolvers.Add("SPC_WARNINGS_DISABLED", new JAVASPC_WARNINGS_DISABLEDResolver());
			m_BasicResolvers.Add("SPC_WARNINGS_AS_ERRORS", new JAVASPC_WARNINGS_AS_ERRORSResolver());
			// WEB_AUTO_FOCUS and COMPRESS_HTML, registered below, also match WebPanelPropertyIds
			// constants letter for letter.
			m_BasicResolvers.Add("WEB_AUTO_FOCUS", new JAVAWEB_AUTO_FOCUSResolver());
			m_BasicResolvers.Add("SERVLET_DIR", new JAVASERVLET_DIRResolver());
			m_BasicResolvers.Add("USE_ANNOTATIONS", new JAVAUSE_ANNOTATIONSResolver());
			m_BasicResolvers.Add("TMPMEDIA_DIR", new JAVATMPMEDIA_DIRResolver());
			m_BasicResolvers.Add("WEB_IMAGE_DIR", new JAVAWEB_IMAGE_DIRResolver());
			m_BasicResolvers.Add("IE_COMPATIBILITY", new JAVAIE_COMPATIBILITYResolver());
			m_BasicResolvers.Add("JAVASCRIPT_DEBUG_MODE", new JAVAJAVASCRIPT_DEBUG_MODEResolver());
			m_BasicResolvers.Add("JAVA_EXE_PATH", new JAVAJAVA_EXE_PATHResolver());
			m_BasicResolvers.Add("CLIENT_STATIC_DIR", new JAVACLIENT_STATIC_DIRResolver());
			m_BasicResolvers.Add("COMPRESS_HTML", new JAVACOMPRESS_HTMLResolver());
			m_BasicResolvers.Add("HELPURL", new JAVAHELPURLResolver());
			m_BasicResolvers.Add("Platform", new JAVAPlatformResolver());
			// Classpath and Make get custom defaults as well; Make takes NmakeDefaultResolver as
			// its custom default.
			m_CustomDefaultResolver.Add("Classpath", new ClasspathDefaultResolver());
			m_BasicResolvers.Add("Classpath", new JAVAClasspathResolver());
			m_CustomDefaultResolver.Add("Make", new NmakeDefaultResolver());
			m_BasicResolvers.Add("Make", new JAVAMakeResolver());
			m_CustomDefaultResolver.Add("InterpreterPath", new JavaInterpreterDefaultResolver());
			// InterpreterPath reuses the exact FileExistValidResolver object stored for
			// CompilerJava rather than a new one, so both settings share one validator instance;
			// the indexer lookup needs the CompilerJava entry to exist already, so this line must
			// stay after it.
			m_CustomValidResolver.Add("InterpreterPath", m_CustomValidResolver["CompilerJava"]);
			m_BasicResolvers.Add("InterpreterPath", new JAVAInterpreterPathResolver());
			m_BasicResolvers.Add("UseBrowser", new JAVAUseBrowserResolver());
			m_BasicResolvers.Add("Viewer", new JAVAViewerResolver());
			m_BasicResolvers.Add("CompilerOptions", new JAVACompilerOptionsResolver());
			m_BasicResolvers.Add("InterpreterOptions", new JAVAInterpreterOptionsResolver());
			m_BasicResolvers.Add("ReorganizationOptions", new JAVAReorganizationOptionsResolver());
			m_BasicResolvers.Add("CreateDataBaseOptions", new JAVACreateDataBaseOptionsResolver());
			m_BasicResolvers.Add("MakeOptions", new JAVAMakeOptionsResolver());
			// DEPLOY_CLOUD, DeployCloudSettingsChanged, DEPLOY_WEBROOT and
			// DEPLOY_CLOUD_VIRTUAL_DIRECTORY each get only a basic resolver here; the only
			// after-set handler in this factory is the one on CS_REORG.
			m_BasicResolvers.Add("DEPLOY_CLOUD", new JAVADEPLOY_CLOUDResolver());
			m_BasicResolvers.Add("DeployCloudSettingsChanged", new JAVADeployCloudSettingsChangedResolver());
			m_BasicResolvers.Add("DEPLOY_WEBROOT", new JAVADEPLOY_WEBROOTResolver());
			m_BasicResolvers.Add("DEPLOY_CLOUD_VIRTUAL_DIRECTORY", new JAVADEPLOY_CLOUD_VIRTUAL_DIRECTORYResolver());
			m_BasicResolvers.Add("WebRoot", new JAVAWebRootResolver());
			m_BasicResolvers.Add("SEARCHABLE", new JAVASEARCHABLEResolver());
			m_BasicResolvers.Add("SEARCH_ENGINE", new JAVASEARCH_ENGINEResolver());
			m_BasicResolvers.Add("LUCENE_INDEX_DIRECTORY", new JAVALUCENE_INDEX_DIRECTORYResolver());
			// REMOTE_CALLS through ORB_LOG get only basic resolvers; none has a custom default,
			// validity check or after-set handler in this factory.
			m_BasicResolvers.Add("REMOTE_CALLS", new JAVAREMOTE_CALLSResolver());
			m_BasicResolvers.Add("GXDB_LOCATION", new JAVAGXDB_LOCATIONResolver());
			m_BasicResolvers.Add("AUTORELOAD", new JAVAAUTORELOADResolver());
			m_BasicResolvers.Add("CORBA_SERVER_NAME", new JAVACORBA_SERVER_NAMEResolver());
			m_BasicResolvers.Add("RMI_SERVER_PORT", new JAVARMI_SERVER_PORTResolver());
			m_BasicResolvers.Add("NAME_HOST", new JAVANAME_HOSTResolver());
			m_BasicResolvers.Add("idNAME_SPACE", new JAVAidNAME_SPACEResolver());
			m_BasicResolvers.Add("GEN_APP_SERVER_LOG", new JAVAGEN_APP_SERVER_LOGResolver());
			m_BasicResolvers.Add("APP_SERVER_LOG_2CONSOLE", new JAVAAPP_SERVER_LOG_2CONSOLEResolver());
			m_BasicResolvers.Add("ORB_LOG", new JAVAORB_LOGResolver());

			// Set after all tables are filled; it is a plain ContextResolverBase, with no
			// JAVA-specific subclass.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
