/*
 * Builds the lookup tables that map each property name of a TRN object to the resolver objects
 * that the inherited factory base holds for it. All the logic is in the constructor. It fills
 * several tables inherited from ResolverFactoryBase: basic resolvers, custom defaults, visibility,
 * applicability, validation and after-set handlers. One property name can therefore have entries
 * in several tables at once. Three entries reuse an instance already stored under another key
 * instead of creating a new one, which ties them to the order of the adds. Last, the constructor
 * installs a nested context resolver whose GetDependencies returns a fixed list of five other
 * property names.
 */
namespace CaldaTro.Resolvers
{
	using CaldaTro.Common.Resolvers;
	using CaldaTro.Common.Resolvers.Visible;
	using Jalnora.Architecture.Common.Resolvers;
	using CaldaTro.Common.Resolvers.Handlers;
    using Jalnora.Common.Properties;

	/// <summary>
	/// The whole job of this factory happens in its constructor. Each instance creates its own
	/// fresh resolver objects, so resolvers are shared only between keys of the same instance and
	/// never between two factories.
	/// </summary>
	public sealed class TRNPropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
	{
		/// <summary>
		/// Registers resolvers key by key. The string keys are what the tables are indexed by, and
		/// they are stored exactly as written, with mixed casing such as sessiontype next to
		/// upper-case keys like DKL_LAYOUT.
		/// </summary>
		public TRNPropertyResolverFactory()
		{
			// Name gets a basic resolver here and an entry in the separate after-set handler table
			// on the next line, so its value resolver and its after-set handler are two objects
			// that can be changed independently.
			m_BasicResolvers.Add("Name"							, new TRNNameResolver());
			m_AfterSetHandlersResolver.Add("Name"				, new ObjectNameAfterSetHandler());
			// Description has a custom default registered before its basic resolver. Nothing in
			// this constructor reads either entry back, so the order between these two adds is
			// free.
			m_CustomDefaultResolver.Add("Description"			, new ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description"					, new TRNDescriptionResolver());
			m_BasicResolvers.Add("Key"							, new TRNKeyResolver());
			m_BasicResolvers.Add("Folder"						, new TRNFolderResolver());
			m_BasicResolvers.Add("ObjIsStyle"					, new TRNObjIsStyleResolver());
			// idISBUSINESSCOMPONENT pairs its basic resolver with a custom default in a second
			// table. An add to one table registers nothing in the others, so this key has no
			// visible, applicable or valid entry.
			m_BasicResolvers.Add("idISBUSINESSCOMPONENT"		, new TRNidISBUSINESSCOMPONENTResolver());
            m_CustomDefaultResolver.Add("idISBUSINESSCOMPONENT" , new BusinessComponentDefaultResolver());
            // sessiontype is added to the visible table as well as the basic one, and is the only
            // lower-case key besides the id-prefixed ones.
            m_CustomVisibleResolver.Add("sessiontype", new SessionTypeVisibleResolver());
            m_BasicResolvers.Add("sessiontype", new TRNsessiontypeResolver());

			m_BasicResolvers.Add("IsMain"						, new TRNIsMainResolver());
			m_BasicResolvers.Add("Signatures"					, new TRNSignaturesResolver());
			m_BasicResolvers.Add("PublicMethods"				, new TRNPublicMethodsResolver());
			m_BasicResolvers.Add("SdtTypes"						, new TRNSdtTypesResolver());

			m_BasicResolvers.Add("HelpKeyword"					, new TRNHelpKeywordResolver());

			// The metadata, layout, version, image and action keys from here down to DKL_ACTIONS
			// are registered only in the basic table, with no default, visibility or validation
			// entry.
			m_BasicResolvers.Add("VALLEVAN_METADATA"			, new TRNVALLEVAN_METADATAResolver());
			m_BasicResolvers.Add("OBJECT_METADATA"				, new TRNOBJECT_METADATAResolver());
			m_BasicResolvers.Add("DKL_DEPENDENCIES_PROPS"		, new TRNDKL_DEPENDENCIES_PROPSResolver());

			m_BasicResolvers.Add("DKL_LAYOUT"					, new TRNDKL_LAYOUTResolver());
			m_BasicResolvers.Add("VALLEVAN_TYPE"				, new TRNVALLEVAN_TYPEResolver());

			m_BasicResolvers.Add("WORKFLOW_METADATA"			, new TRNWORKFLOW_METADATAResolver());
			m_BasicResolvers.Add("USER_METADATA"				, new TRNUSER_METADATAResolver());
			m_BasicResolvers.Add("DKL_CUSTOM_PROPERTIES"		, new TRNDKL_CUSTOM_PROPERTIESResolver());

			m_BasicResolvers.Add("DKL_BUILTIN_PROPERTIES"		, new TRNDKL_BUILTIN_PROPERTIESResolver());

			m_BasicResolvers.Add("DKL_VERSION"					, new TRNDKL_VERSIONResolver());
			m_BasicResolvers.Add("DKL_OPTIMISTIC_LOCKTYPE"		, new TRNDKL_OPTIMISTIC_LOCKTYPEResolver());
			m_BasicResolvers.Add("DKL_COMMAND_TIMEOUT"			, new TRNDKL_COMMAND_TIMEOUTResolver());
			m_BasicResolvers.Add("DKL_REF_BY_CANDIDATE"			, new TRNDKL_REF_BY_CANDIDATEResolver());
			m_BasicResolvers.Add("DKL_READ_UNCOMMITED_BC"		, new TRNDKL_READ_UNCOMMITED_BCResolver());

			m_BasicResolvers.Add("DKL_IMAGE"					, new TRNDKL_IMAGEResolver());
			m_BasicResolvers.Add("DKL_SMALL_IMAGE"				, new TRNDKL_SMALL_IMAGEResolver());
			m_BasicResolvers.Add("DKL_BIG_IMAGE"				, new TRNDKL_BIG_IMAGEResolver());

            m_BasicResolvers.Add("DKL_ACTIONS"					, new TRNDKL_ACTIONSResolver());
            

            // Security
            m_CustomApplicableResolver.Add("IntegratedSecurityLevel", new IntegratedSecurityLevelApplyResolver());
            // IntegratedSecurityLevel, counting the applicable entry just above, is registered in
            // four tables: applicable, visible, default and basic.
            m_CustomVisibleResolver.Add("IntegratedSecurityLevel", new IntegratedSecurityVisibleResolver());
            m_CustomDefaultResolver.Add("IntegratedSecurityLevel", new IntegratedSecurityLevelDefaultResolverFormVersion());
            m_BasicResolvers.Add("IntegratedSecurityLevel", new TRNIntegratedSecurityLevelResolver());

            // IntegratedSecurityPermissionPrefix also covers four tables, but it has a valid entry
            // instead of a visible one.
            m_CustomDefaultResolver.Add("IntegratedSecurityPermissionPrefix", new IntegratedSecurityPermissionPrefixDefaultResolver());
            m_CustomApplicableResolver.Add("IntegratedSecurityPermissionPrefix", new IntegratedSecurityPermissionPrefixApplyResolver());
            m_CustomValidResolver.Add("IntegratedSecurityPermissionPrefix", new IntegratedSecurityPermissionPrefixValidResolver());
            m_BasicResolvers.Add("IntegratedSecurityPermissionPrefix", new TRNIntegratedSecurityPermissionPrefixResolver());

            // IntegratedSecurityObjClientID appears in five tables (basic, applicable, default,
            // valid and after-set). Only ClientSecret below has as many; no other key in this
            // constructor does.
            m_BasicResolvers.Add("IntegratedSecurityObjClientID", new TRNIntegratedSecurityObjClientIDResolver());
            m_CustomApplicableResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityApplicationClientApplyResolver());
            m_CustomDefaultResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdDefaultResolver());
            m_CustomValidResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdValidResolver());
            m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdAfterSetHandler());

            m_BasicResolvers.Add("IntegratedSecurityObjClientSecret", new TRNIntegratedSecurityObjClientSecretResolver());
            // ClientSecret gets no applicable resolver of its own. It reads back the instance just
            // stored for IntegratedSecurityObjClientID, so both keys point at one object. The read
            // works only because that add comes first; moving this line above it would look up a
            // key not yet added.
            m_CustomApplicableResolver.Add("IntegratedSecurityObjClientSecret", m_CustomApplicableResolver["IntegratedSecurityObjClientID"]);
            m_CustomDefaultResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretDefaultResolver());
            m_CustomValidResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretValidResolver());
            m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretAfterSetHandler());

            // The encryption-key property has a default, an after-set handler and a basic
            // resolver, but no applicable or valid entry, unlike the client ID and secret above.
            m_CustomDefaultResolver.Add("IntegratedSecurityObjClientEncriptionKey", new IntegratedSecurityClientEncryptionKeyDefaultResolver());
            m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientEncriptionKey", new IntegratedSecurityClientEncryptionKeyAfterSetHandler());
            m_BasicResolvers.Add("IntegratedSecurityObjClientEncriptionKey", new TRNIntegratedSecurityObjClientEncriptionKeyResolver());


			// idConnectivitySupport has a custom default; CALL_PROTOCOL next to it has only a
			// basic resolver.
			m_CustomDefaultResolver.Add("idConnectivitySupport"	, new ConnectivitySupportDefaultResolver());
			m_BasicResolvers.Add("idConnectivitySupport"		, new TRNidConnectivitySupportResolver());
			m_BasicResolvers.Add("CALL_PROTOCOL"				, new TRNCALL_PROTOCOLResolver());
			m_BasicResolvers.Add("ExposeUsingNativeSoapSupport"	, new TRNExposeUsingNativeSoapSupportResolver());
            // ExposeUsingNativeSoapSupport adds a visible entry, while its basic resolver is
            // registered just above.
            m_CustomVisibleResolver.Add("ExposeUsingNativeSoapSupport", new ObjUseNativeSoapVisibleResolver());

			m_BasicResolvers.Add("idISBCWEBSERVICE"				, new TRNidISBCWEBSERVICEResolver());
			m_BasicResolvers.Add("WEBSERVICE_PROTOCOL"			, new TRNWEBSERVICE_PROTOCOLResolver());
            // WEBSERVICE_PROTOCOL has a visible entry; idISBCWEBSERVICE above it has only a basic
            // resolver.
            m_CustomVisibleResolver.Add("WEBSERVICE_PROTOCOL", new WebServicesProtocolVisibleResolver());
			m_BasicResolvers.Add("ExternalName"					, new TRNExternalNameResolver());
			m_CustomDefaultResolver.Add("ExternalName", new ExposedNameDefaultResolver());

			m_BasicResolvers.Add("ExternalNamespace"			, new TRNExternalNamespaceResolver());
			m_CustomDefaultResolver.Add("ExternalNamespace", new ExposedNamespaceDefaultResolver());
			m_BasicResolvers.Add("WS_View"						, new TRNWS_ViewResolver());
			// The four WS_ usage keys follow one pattern: a basic resolver plus a separate default
			// resolver class for each of view, insert, update and delete.
			m_CustomDefaultResolver.Add("WS_View"				, new DefaultDisplayUsageDefaultResolver());
			m_BasicResolvers.Add("WS_Insert"					, new TRNWS_InsertResolver());
			m_CustomDefaultResolver.Add("WS_Insert"				, new DefaultInsertUsageDefaultResolver());
			m_BasicResolvers.Add("WS_Update"					, new TRNWS_UpdateResolver());
			m_CustomDefaultResolver.Add("WS_Update"				, new DefaultUpdateUsageDefaultResolver());
			m_BasicResolvers.Add("WS_Delete"					, new TRNWS_DeleteResolver());
			m_CustomDefaultResolver.Add("WS_Delete"				, new DefaultDeleteUsageDefaultResolver());

			// Application
			m_BasicResolvers.Add("AppTitle"						, new TRNAppTitleResolver());
			// Of the four App keys, only AppGenerator also gets a custom default.
			m_BasicResolvers.Add("AppIcon"						, new TRNAppIconResolver());
			m_BasicResolvers.Add("AppLocation"					, new TRNAppLocationResolver());
			m_BasicResolvers.Add("AppGenerator"					, new TRNAppGeneratorResolver());
			m_CustomDefaultResolver.Add("AppGenerator"			, new ObjectGeneratorDefaultResolver());

			// Theme and URLAccess each have a custom default; WEB_COMP between them is basic only.
			m_CustomDefaultResolver.Add("Theme"					, new ThemeDefaultResolver());
			m_BasicResolvers.Add("Theme"						, new TRNThemeResolver());
			m_BasicResolvers.Add("WEB_COMP"						, new TRNWEB_COMPResolver());
			m_BasicResolvers.Add("URLAccess"					, new TRNURLAccessResolver());
			m_CustomDefaultResolver.Add("URLAccess"				, new UrlAccessDefaultResolver());

			// MasterPage has valid, default and basic entries. SHOWMASTERPAGE_POPUP below is a
			// separate key with its own visible, default and basic entries, so editing one group
			// registers nothing for the other.
			m_BasicResolvers.Add("MasterPage"					, new TRNMasterPageResolver());
			m_CustomValidResolver.Add("MasterPage"				, new MasterPageValidResolver());
			m_CustomDefaultResolver.Add("MasterPage"			, new MasterPageDefaultResolver());
            m_CustomVisibleResolver.Add("SHOWMASTERPAGE_POPUP", new ShowMasterPagePopUpVisibleResolver());
            m_CustomDefaultResolver.Add("SHOWMASTERPAGE_POPUP", new ShowMasterPagePopUpDefaultResolver());
            m_BasicResolvers.Add("SHOWMASTERPAGE_POPUP"			, new TRNSHOWMASTERPAGE_POPUPResolver());

			// OnSessionTimeout has a default and a basic resolver.
			m_CustomDefaultResolver.Add("OnSessionTimeout"		, new OnSessionTimeoutDefaultResolver());
			m_BasicResolvers.Add("OnSessionTimeout"		        , new TRNOnSessionTimeoutResolver());

			// USE_ENCRYPTION owns the valid-resolver instance created on the next line.
			// HTTP_PROTOCOL and WEB_SECURITY_LEVEL later read that same object, so replacing it
			// changes validation for all three keys.
			m_CustomDefaultResolver.Add("USE_ENCRYPTION"		, new FromEnvironmentDefaultResolver_EncryptUrlParameters());
			m_CustomValidResolver.Add("USE_ENCRYPTION"			, new RemoveUmpvValidResolver());
			m_BasicResolvers.Add("USE_ENCRYPTION"				, new TRNUSE_ENCRYPTIONResolver());

			m_CustomDefaultResolver.Add("HTTP_PROTOCOL"		    , new FromEnvironmentDefaultResolver_ProtocolSpecification());
			// Reuses USE_ENCRYPTION's validator. The indexer read needs that entry to be present
			// already, so this line must stay below it.
			m_CustomValidResolver.Add("HTTP_PROTOCOL"			, m_CustomValidResolver["USE_ENCRYPTION"]);
			m_BasicResolvers.Add("HTTP_PROTOCOL"				, new TRNHTTP_PROTOCOLResolver());

			m_CustomDefaultResolver.Add("WEB_SECURITY_LEVEL"    , new FromEnvironmentDefaultResolver_WebSecurityLevel());
			// Third key holding the shared validator, under the same ordering rule as
			// HTTP_PROTOCOL.
			m_CustomValidResolver.Add("WEB_SECURITY_LEVEL"		, m_CustomValidResolver["USE_ENCRYPTION"]);
			m_BasicResolvers.Add("WEB_SECURITY_LEVEL"			, new TRNWEB_SECURITY_LEVELResolver());

			// In this group only idJNDI_Name also gets a custom default.
			m_BasicResolvers.Add("idISBCEJB"					, new TRNidISBCEJBResolver());
			m_BasicResolvers.Add("idTRN_Type"					, new TRNidTRN_TypeResolver());
			m_BasicResolvers.Add("idTRN_Attribute"				, new TRNidTRN_AttributeResolver());
			m_BasicResolvers.Add("idJNDI_Name"					, new TRNidJNDI_NameResolver());
			m_CustomDefaultResolver.Add("idJNDI_Name"			, new ObjectJNDI_NameDefaultResolver());

			// The destination and connection-factory keys are basic only.
			m_BasicResolvers.Add("idDEST_Type"					, new TRNidDEST_TypeResolver());
			m_BasicResolvers.Add("idCON_FACTORY_JNDI_Name"		, new TRNidCON_FACTORY_JNDI_NameResolver());
			m_BasicResolvers.Add("idDEST_JNDI_Name"				, new TRNidDEST_JNDI_NameResolver());

			m_BasicResolvers.Add("IsDW"							, new TRNIsDWResolver());
			m_BasicResolvers.Add("DWType"						, new TRNDWTypeResolver());
			m_BasicResolvers.Add("ObjAlreadyPrivate"			, new TRNObjAlreadyPrivateResolver());
			m_BasicResolvers.Add("PrivateObject"				, new TRNPrivateObjectResolver());
			m_BasicResolvers.Add("ObjCopyright"					, new TRNObjCopyrightResolver());
			m_BasicResolvers.Add("ObjBuyer"						, new TRNObjBuyerResolver());
			m_BasicResolvers.Add("ObjPurpose"					, new TRNObjPurposeResolver());

			// The cache, permission-base and roles keys are basic only.
			m_BasicResolvers.Add("DKL_CACHE_PRIORITY"			, new TRNDKL_CACHE_PRIORITYResolver());
			m_BasicResolvers.Add("DKL_CACHE_FREQUENCY"			, new TRNDKL_CACHE_FREQUENCYResolver());
			m_BasicResolvers.Add("DKL_PERMISSION_BASE_ID"		, new TRNDKL_PERMISSION_BASE_IDResolver());
			m_BasicResolvers.Add("DKL_ROLES"					, new TRNDKL_ROLESResolver());

			// CommitOnExit pairs a basic resolver with a custom default.
			m_BasicResolvers.Add("CommitOnExit"					, new TRNCommitOnExitResolver());
			m_CustomDefaultResolver.Add("CommitOnExit"			, new CommitOnExitDefaultResolver());

			// The confirm-related keys and FIELD_TO_FIELD are basic only.
			m_BasicResolvers.Add("CFMTRN"						, new TRNCFMTRNResolver());
			m_BasicResolvers.Add("ConfirmTransaction"			, new TRNConfirmTransactionResolver());
			m_BasicResolvers.Add("CONFIRM"						, new TRNCONFIRMResolver());
			m_BasicResolvers.Add("FIELD_TO_FIELD"				, new TRNFIELD_TO_FIELDResolver());

			// WebUX and WebFormDefaults both get custom defaults. WebFormDefaults also has a
			// visible entry.
			m_CustomDefaultResolver.Add("WebUX"	                , new WebUserExperienceDefaultResolver());
			m_BasicResolvers.Add("WebUX"				        , new TRNWebUXResolver());		
			m_CustomDefaultResolver.Add("WebFormDefaults"		, new WebFormDefaultsDefaultResolver());
            m_CustomVisibleResolver.Add("WebFormDefaults", new LayoutEditorForWebVisibleResolver());
            m_BasicResolvers.Add("WebFormDefaults"				, new TRNWebFormDefaultsResolver());	

			// The date-picker keys are basic only. Two of them use resolver classes without the
			// TRN prefix.
			m_BasicResolvers.Add("idUSE_WEB_DATEPICKER"			, new TRNidUSE_WEB_DATEPICKERResolver());
			m_BasicResolvers.Add("WNUM_DATEPICKER"				, new WNUM_DATEPICKERResolver());
			m_BasicResolvers.Add("FIRST_WD_DATEPICKER"			, new FIRST_WD_DATEPICKERResolver());

			// ASSIGNED_FNC_KEYS and KEY_HELP through KEY_SELECT use resolver classes without the
			// TRN prefix, while KEY_FIRST through KEY_MOREKEYS use TRN-prefixed ones. All of them
			// go into the same basic table.
			m_BasicResolvers.Add("ASSIGNED_FNC_KEYS"			, new ASSIGNED_FNC_KEYSResolver());
			m_BasicResolvers.Add("KEY_HELP"						, new KEY_HELPResolver());
			m_BasicResolvers.Add("KEY_CHECK"					, new KEY_CHECKResolver());
			m_BasicResolvers.Add("KEY_EXIT"						, new KEY_EXITResolver());
			m_BasicResolvers.Add("KEY_PROMPT"					, new KEY_PROMPTResolver());
			m_BasicResolvers.Add("KEY_REFRESH"				    , new KEY_REFRESHResolver());
			m_BasicResolvers.Add("KEY_INSERT"				    , new KEY_INSERTResolver());
			m_BasicResolvers.Add("KEY_PREVIOUS"					, new KEY_PREVIOUSResolver());
			m_BasicResolvers.Add("KEY_NEXT"						, new KEY_NEXTResolver());
			m_BasicResolvers.Add("KEY_RETRIEVE"					, new KEY_RETRIEVEResolver());
			m_BasicResolvers.Add("KEY_MENU"						, new KEY_MENUResolver());
			m_BasicResolvers.Add("KEY_UPDATE"				    , new KEY_UPDATEResolver());
			m_BasicResolvers.Add("KEY_CANCEL"					, new KEY_CANCELResolver());
			m_BasicResolvers.Add("KEY_DELETE"					, new KEY_DELETEResolver());
			m_BasicResolvers.Add("KEY_DISPLAY"					, new KEY_DISPLAYResolver());
			m_BasicResolvers.Add("KEY_SELECT"					, new KEY_SELECTResolver());
			m_BasicResolvers.Add("KEY_FIRST"					, new TRNKEY_FIRSTResolver());
			m_BasicResolvers.Add("KEY_LAST"						, new TRNKEY_LASTResolver());
			m_BasicResolvers.Add("KEY_ENTER"					, new TRNKEY_ENTERResolver());
			m_BasicResolvers.Add("KEY_MOREKEYS"				    , new TRNKEY_MOREKEYSResolver());
			// MENUBAR has a custom default. The window-style keys after it, BORSTY through
			// AUTOSCROLL_FORM, are basic only.
			m_CustomDefaultResolver.Add("MENUBAR"				, new MenubarDefaultResolver());
			m_BasicResolvers.Add("MENUBAR"						, new TRNMENUBARResolver());
			m_BasicResolvers.Add("BORSTY"						, new TRNBORSTYResolver());
			m_BasicResolvers.Add("MAXBUT"						, new TRNMAXBUTResolver());
			m_BasicResolvers.Add("MINBUT"						, new TRNMINBUTResolver());
			m_BasicResolvers.Add("S_TASK"						, new TRNS_TASKResolver());
			m_BasicResolvers.Add("ICON"							, new TRNICONResolver());
			m_BasicResolvers.Add("CTRBOX"						, new TRNCTRBOXResolver());
			m_BasicResolvers.Add("MODAL"						, new TRNMODALResolver());
			m_BasicResolvers.Add("SHOW_FRM"						, new TRNSHOW_FRMResolver());
			m_BasicResolvers.Add("AUTOSCROLL_FORM"				, new TRNAUTOSCROLL_FORMResolver());
			// Each of the four button keys pairs a basic resolver with its own default resolver
			// class.
			m_CustomDefaultResolver.Add("ADD_BUTTON"			, new AddButtonBitmapDefaultResolver());
			m_BasicResolvers.Add("ADD_BUTTON"					, new TRNADD_BUTTONResolver());
			m_CustomDefaultResolver.Add("UPD_BUTTON"			, new UpdateButtonBitmapDefaultResolver());
			m_BasicResolvers.Add("UPD_BUTTON"					, new TRNUPD_BUTTONResolver());
			m_CustomDefaultResolver.Add("CNF_BUTTON"			, new ConfirmButtonBitmapDefaultResolver());
			m_BasicResolvers.Add("CNF_BUTTON"					, new TRNCNF_BUTTONResolver());
			m_CustomDefaultResolver.Add("DLT_BUTTON"			, new DeleteButtonBitmapDefaultResolver());
			m_BasicResolvers.Add("DLT_BUTTON"					, new TRNDLT_BUTTONResolver());
			// The centering, popup and WB keys are basic only.
			m_BasicResolvers.Add("AUTOCENTER"					, new TRNAUTOCENTERResolver());
			m_BasicResolvers.Add("WNDPOP"						, new TRNWNDPOPResolver());
			m_BasicResolvers.Add("WBCOLOR"						, new TRNWBCOLORResolver());
			m_BasicResolvers.Add("WBATTR"						, new TRNWBATTRResolver());
			m_BasicResolvers.Add("WBCHAR"						, new TRNWBCHARResolver());
			// SPC_WARNINGS_DISABLED has a custom default alongside its basic resolver.
			m_CustomDefaultResolver.Add("SPC_WARNINGS_DISABLED"	, new DisabledWarningsDefaultResolver());
			m_BasicResolvers.Add("SPC_WARNINGS_DISABLED"		, new TRNSPC_WARNINGS_DISABLEDResolver());
			// STD_FUNC_OBJECT is the last key here with three entries: default, valid and basic.
			m_CustomDefaultResolver.Add("STD_FUNC_OBJECT"		, new StandardFunctionsForObjectsDefaultResolver());
			m_CustomValidResolver.Add("STD_FUNC_OBJECT"			, new StandardFunctionsForObjectsValidResolver());
			m_BasicResolvers.Add("STD_FUNC_OBJECT"				, new STD_FUNC_OBJECTResolver());
			// The keys from INITIALIZE_NEW through AUTOENTER are basic only, and several of their
			// resolver classes have no TRN prefix.
			m_BasicResolvers.Add("INITIALIZE_NEW"				, new INITIALIZE_NEWResolver());
			m_BasicResolvers.Add("NULLVALUE_AS_NULL"			, new NULLVALUE_AS_NULLResolver());
			m_BasicResolvers.Add("TRNCMT"						, new TRNTRNCMTResolver());
			m_BasicResolvers.Add("GENERATE_ILE"					, new GENERATE_ILEResolver());
			m_BasicResolvers.Add("BEEPONERROR"					, new TRNBEEPONERRORResolver());
			m_BasicResolvers.Add("BEEPONMSG"					, new BEEPONMSGResolver());
			m_BasicResolvers.Add("AUTOENTER"					, new AUTOENTERResolver());

			// The hint, Oracle and multi-tier keys are basic only.
			m_BasicResolvers.Add("Hint_firstrows"				, new Hint_firstrowsResolver());
			m_BasicResolvers.Add("CS_ORA_FORUPD"				, new CS_ORA_FORUPDResolver());
			m_BasicResolvers.Add("MTIER_OPT"					, new TRNMTIER_OPTResolver());

			// The search keys and GenerateObject close the tables with basic resolvers only.
			m_BasicResolvers.Add("SEARCHABLE"					, new TRNSEARCHABLEResolver());
			m_BasicResolvers.Add("SEARCH_VIEWER"				, new TRNSEARCH_VIEWERResolver());
			m_BasicResolvers.Add("LUCENE_INDEX_DIRECTORY"		, new TRNLUCENE_INDEX_DIRECTORYResolver());
			m_BasicResolvers.Add("GenerateObject"				, new GenerateObjectResolver());


			// Sets the context resolver once all tables are filled. Each factory gets its own
			// instance, and nothing in this constructor uses it.
			m_ContextResolver = new TRNContextResolver();
		}

		/// <summary>
		/// Context resolver whose only shown behavior is to report a fixed list of property names
		/// through GetDependencies.
		/// </summary>
		private class TRNContextResolver : CaldaTro.Common.Resolvers.ContextResolverBase
		{
			/// <summary>
			/// Returns the field itself, not a copy. Every call on one resolver yields the same
			/// array instance, so a caller that writes into it changes what later calls return.
			/// </summary>
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
			/// <summary>
			/// Built once per resolver instance by the field initializer. None of these five names
			/// is among the keys registered in the factory tables above; Generator, for example,
			/// differs from the AppGenerator key.
			/// </summary>
			private string[] m_Dependencies = new string[]
			{
				"Generator",
				"IS_WEB_GEN",
                "MDI_FORMS",
                "DataSource",
                "SEARCH_ENGINE"
			};
		}
	}
}
