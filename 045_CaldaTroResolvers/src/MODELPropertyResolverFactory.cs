/*
 * Builds the property-resolver tables for the model object. For each property name, the
 * constructor registers a basic resolver. Where needed, it also adds resolvers for validity,
 * read-only state, visibility and default value, and a handler to run after a value is set. The
 * tables are fields inherited from ResolverFactoryBase and are filled by the constructor; how they
 * are queried is left to that base and its callers. Several properties share one resolver
 * instance, read back from a table by the key it was first added under, so those lines depend on
 * that earlier registration.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using CaldaTro.Common.Resolvers.Readonly;
using CaldaTro.Common.Resolvers.Valid;
using CaldaTro.Common.Resolvers.Visible;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Declares no members of its own: all it provides sits in the inherited tables filled by the
	/// constructor, and being sealed it cannot be subclassed to add more keys.
	/// </summary>
	public sealed class MODELPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Each table is keyed by the property name string, and one property can appear in several
		/// tables; GeneratedLanguage, for example, has entries in the basic, valid, read-only,
		/// after-set and default tables. Registrations in different tables do not depend on each
		/// other, so their relative order is free. Any line that reads an entry back from a table
		/// must follow the line that added it.
		/// </summary>
		public MODELPropertyResolverFactory()
		{
			#region Model Properties

			// Every key that this constructor adds to another table also gets an entry in the
			// basic table, though sometimes on a later line.
			m_BasicResolvers.Add("ModelType", new MODELModelTypeResolver());
			m_BasicResolvers.Add("ATTNAME_LEN", new MODELATTNAME_LENResolver());
			// ATTNAME_LEN gets both a validity and a read-only resolver; the read-only instance
			// created on the next line is reused for TBLNAME_LEN and OBJNAME_LEN below.
			m_CustomValidResolver.Add("ATTNAME_LEN", new SignificantAttributeNameLengthValidResolver());
			m_CustomReadOnlyResolver.Add("ATTNAME_LEN", new SignificantObjectNameLengthReadonlyResolver());
			m_BasicResolvers.Add("TBLNAME_LEN", new MODELTBLNAME_LENResolver());
			m_CustomValidResolver.Add("TBLNAME_LEN", new SignificantTableNameLengthValidResolver());
			// Reuses the read-only instance registered for ATTNAME_LEN instead of creating a new
			// one, so the name-length properties share one object and any state it holds; this
			// lookup works only because ATTNAME_LEN was added above.
			m_CustomReadOnlyResolver.Add("TBLNAME_LEN", m_CustomReadOnlyResolver["ATTNAME_LEN"]);
			m_BasicResolvers.Add("OBJNAME_LEN", new MODELOBJNAME_LENResolver());
			m_CustomValidResolver.Add("OBJNAME_LEN", new SignificantObjectNameLengthValidResolver());
			// Same shared read-only instance as TBLNAME_LEN, while the validity resolver for
			// OBJNAME_LEN is its own new object.
			m_CustomReadOnlyResolver.Add("OBJNAME_LEN", m_CustomReadOnlyResolver["ATTNAME_LEN"]);            
			m_BasicResolvers.Add("UserInterface", new MODELUserInterfaceResolver());
			// The read-only resolver created here is also used for GeneratedLanguage, so both
			// properties take their read-only decision from the same object.
			m_CustomReadOnlyResolver.Add("UserInterface", new CheckIfTrialReadonlyResolver());
			m_BasicResolvers.Add("Language", new MODELLanguageResolver());
			m_BasicResolvers.Add("Version", new MODELVersionResolver());
			m_BasicResolvers.Add("GeneratedLanguage", new MODELGeneratedLanguageResolver());
			m_CustomValidResolver.Add("GeneratedLanguage", new GeneratedLanguageValidResolver());
			// Reads the UserInterface read-only entry back, so UserInterface must stay registered
			// above this line.
			m_CustomReadOnlyResolver.Add("GeneratedLanguage", m_CustomReadOnlyResolver["UserInterface"]);
			// Besides its validity and default resolvers, GeneratedLanguage has a handler run
			// after its value is set; handlers sit in their own table, so checking a value and
			// reacting to it are kept apart.
			m_AfterSetHandlersResolver.Add("GeneratedLanguage", new DeployToCloudSettingAfterSetHandler());
			m_CustomDefaultResolver.Add("GeneratedLanguage", new GeneratedLanguageDefaultResolver());

			// The reorganization and default environment settings that follow get a basic resolver
			// plus a default resolver each.
			m_BasicResolvers.Add("ReorgEnvironment", new MODELReorgEnvironmentResolver());
			m_CustomDefaultResolver.Add("ReorgEnvironment", new DefaultEnvironmentDefaultResolver());
			m_BasicResolvers.Add("idReorgUserInterface", new MODELidReorgUserInterfaceResolver());
			m_CustomDefaultResolver.Add("idReorgUserInterface", new ReorgUserInterfaceDefaultResolver());
			m_BasicResolvers.Add("idReorgGeneratedLanguage", new MODELidReorgGeneratedLanguageResolver());
			m_CustomDefaultResolver.Add("idReorgGeneratedLanguage", new ReorgGeneratedLanguageDefaultResolver());
			m_BasicResolvers.Add("DefaultEnvironment", new MODELDefaultEnvironmentResolver());
			// DefaultEnvironment reuses the ReorgEnvironment default instance, so both properties
			// get their default from the same object; moving this line above the ReorgEnvironment
			// registration would leave nothing to read.
			m_CustomDefaultResolver.Add("DefaultEnvironment", m_CustomDefaultResolver["ReorgEnvironment"]);
			m_BasicResolvers.Add("idMULTITENANT", new MODELidMULTITENANTResolver());
			// idMULTITENANT is the only property in this group given a custom visibility resolver.
			m_CustomVisibleResolver.Add("idMULTITENANT", new MultiTenantVisibleResolver());

			m_BasicResolvers.Add("DataSource", new MODELDataSourceResolver());
			// DataSource's after-set handler is added before its validity resolver; because they
			// are separate tables, this order has no effect.
			m_AfterSetHandlersResolver.Add("DataSource", new DataSourceAfterSetHandler());
			m_CustomValidResolver.Add("DataSource", new DataSourceValidResolver());
			m_BasicResolvers.Add("TargetPath", new MODELTargetPathResolver());
			m_BasicResolvers.Add("Generator", new MODELGeneratorResolver());
			m_CustomDefaultResolver.Add("Generator", new GeneratorDefaultResolver());
			// Generator pairs a default resolver with an after-set handler, while TranslationType
			// below gets only a handler.
			m_AfterSetHandlersResolver.Add("Generator", new GeneratorAfterSetHandler());
			m_BasicResolvers.Add("TranslationType", new MODELTranslationTypeResolver());
			m_AfterSetHandlersResolver.Add("TranslationType", new TranslationTypeAfterSetHandler());
			m_BasicResolvers.Add("idTRANSLATE_TO_LANGUAGE", new MODELidTRANSLATE_TO_LANGUAGEResolver());
			m_BasicResolvers.Add("TranslationsExceptions", new MODELTranslationsExceptionsResolver());
			m_BasicResolvers.Add("StartupObject", new MODELStartupObjectResolver());
			m_CustomValidResolver.Add("StartupObject", new StartupObjectValidResolver());
			m_BasicResolvers.Add("PRESERVE_TABLE_CASING", new MODELPRESERVE_TABLE_CASINGResolver());
			m_BasicResolvers.Add("AutomaticPrompts", new MODELAutomaticPromptsResolver());
			m_BasicResolvers.Add("idISBCWEBSERVICE", new MODELidISBCWEBSERVICEResolver());
			m_BasicResolvers.Add("idISBUSINESSCOMPONENT", new MODELidISBUSINESSCOMPONENTResolver());
			// idISBUSINESSCOMPONENT gets a default resolver; the neighboring idISBCWEBSERVICE has
			// only its basic one.
			m_CustomDefaultResolver.Add("idISBUSINESSCOMPONENT", new ModelBusinessComponentDefaultResolver());
			m_BasicResolvers.Add("SynchronizeWiki", new MODELSynchronizeWikiResolver());
			m_BasicResolvers.Add("ProtectedVersion", new MODELProtectedVersionResolver());
			m_BasicResolvers.Add("StorageTimeZone", new MODELStorageTimeZoneResolver());
			m_BasicResolvers.Add("ReadOnly", new MODELReadOnlyResolver());
			m_BasicResolvers.Add("InvalidState", new MODELInvalidStateResolver());
			m_BasicResolvers.Add("LikeEscapeCharacter", new MODELLikeEscapeCharacterResolver());    		
			m_BasicResolvers.Add("EnableIntegratedSecurity", new MODELEnableIntegratedSecurityResolver());
			// EnableIntegratedSecurity has entries in four tables: basic, after-set, default and
			// read-only.
			m_AfterSetHandlersResolver.Add("EnableIntegratedSecurity", new EnableIntegratedSecurityAfterSetHandler());
			m_CustomDefaultResolver.Add("EnableIntegratedSecurity", new EnableIntegratedSecurityDefaultResolver());
			m_CustomReadOnlyResolver.Add("EnableIntegratedSecurity", new EnableIntegratedSecurityReadonlyResolver());
			m_BasicResolvers.Add("idCALL_PROTOCOL", new MODELidCALL_PROTOCOLResolver());
			m_BasicResolvers.Add("idTRN_Type", new MODELidTRN_TypeResolver());
			m_BasicResolvers.Add("idISPROMPT", new MODELidISPROMPTResolver());    		
			m_BasicResolvers.Add("IntegratedSecurityLevel", new MODELIntegratedSecurityLevelResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityLevel", new IntegratedSecurityLevelDefaultResolver());
			m_BasicResolvers.Add("idLibraryInfo", new MODELidLibraryInfoResolver());
			// The repository id, administrator user name and password, and connection user name
			// and password registered from here each get a basic resolver, a default resolver and
			// an after-set handler.
			m_BasicResolvers.Add("IntegratedSecurityRepositoryId", new MODELIntegratedSecurityRepositoryIdResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityRepositoryId", new IntegratedSecurityRepositoryIdDefaultResolver());
			m_AfterSetHandlersResolver.Add("IntegratedSecurityRepositoryId", new IntegratedSecurityRepositoryIdAfterSetHandler());
			// IntegratedSecurityApplicationId gets a default resolver but, unlike the settings
			// around it, no after-set handler.
			m_BasicResolvers.Add("IntegratedSecurityApplicationId", new MODELIntegratedSecurityApplicationIdResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityApplicationId", new IntegratedSecurityApplictationIdDefaultResolver());
			m_BasicResolvers.Add("IntegratedSecurityAdministratorUserName", new MODELIntegratedSecurityAdministratorUserNameResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityAdministratorUserName", new IntegratedSecurityAdministratorUserNameDefaultResolver());
			m_AfterSetHandlersResolver.Add("IntegratedSecurityAdministratorUserName", new IntegratedSecurityAdministratorUserNameAfterSetHandler());
			m_BasicResolvers.Add("IntegratedSecurityAdministratorUserPassword", new MODELIntegratedSecurityAdministratorUserPasswordResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityAdministratorUserPassword", new IntegratedSecurityAdministratorUserPasswordDefaultResolver());
			m_AfterSetHandlersResolver.Add("IntegratedSecurityAdministratorUserPassword", new IntegratedSecurityAdministratorUserPswAfterSetHandler());
			m_BasicResolvers.Add("IntegratedSecurityConnectionUserName", new MODELIntegratedSecurityConnectionUserNameResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityConnectionUserName", new IntegratedSecurityConnectionUserNameDefaultResolver());
			m_AfterSetHandlersResolver.Add("IntegratedSecurityConnectionUserName", new IntegratedSecurityConnectionUserNameAfterSetHandler());
			m_BasicResolvers.Add("IntegratedSecurityConnectionUserPassword", new MODELIntegratedSecurityConnectionUserPasswordResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityConnectionUserPassword", new IntegratedSecurityConnectionUserPasswordDefaultResolver());
			m_AfterSetHandlersResolver.Add("IntegratedSecurityConnectionUserPassword", new IntegratedSecurityConnectionUserPswAfterSetHandler());
			m_BasicResolvers.Add("IntegratedSecurityLoginWeb", new MODELIntegratedSecurityLoginWebResolver());
			// The web and SD login, not-authorized, change-password and complete-user-data object
			// properties each get a default and a validity resolver, with a new instance per
			// property rather than a shared one.
			m_CustomDefaultResolver.Add("IntegratedSecurityLoginWeb", new SecurityWebLoginDefaultResolver());
			m_CustomValidResolver.Add("IntegratedSecurityLoginWeb", new IntegratedSecurityWebLoginValidResolver());
			m_BasicResolvers.Add("IntegratedSecurityNotAuthorizedWeb", new MODELIntegratedSecurityNotAuthorizedWebResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityNotAuthorizedWeb", new SecurityWebNotAuthorizedObjDefaultResolver());
			m_CustomValidResolver.Add("IntegratedSecurityNotAuthorizedWeb", new IntegratedSecurityWebNotAuthorizedValidResolver());
			m_BasicResolvers.Add("IntegratedSecurityLoginSD", new MODELIntegratedSecurityLoginSDResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityLoginSD", new SecuritySDLoginDefaultResolver());
			m_CustomValidResolver.Add("IntegratedSecurityLoginSD", new IntegratedSecuritySDLoginValidResolver());
			m_BasicResolvers.Add("IntegratedSecurityNotAuthorizedSD", new MODELIntegratedSecurityNotAuthorizedSDResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityNotAuthorizedSD", new SecuritySDNotAuthorizedDefaultResolver());
			m_CustomValidResolver.Add("IntegratedSecurityNotAuthorizedSD", new IntegratedSecuritySDNotAuhorizedValidResolver());
			m_BasicResolvers.Add("IntegratedSecurityChangePasswordObjectSD", new MODELIntegratedSecurityChangePasswordObjectSDResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityChangePasswordObjectSD", new SecuritySDChangePasswordDefaultResolver());
			m_CustomValidResolver.Add("IntegratedSecurityChangePasswordObjectSD", new IntegratedSecuritySDChangePasswordObject());
			m_BasicResolvers.Add("IntegratedSecurityCompleteUserDataObjectSD", new MODELIntegratedSecurityCompleteUserDataObjectSDResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityCompleteUserDataObjectSD", new SecuritySDCompleteDataUserDefaultResolver());
			m_CustomValidResolver.Add("IntegratedSecurityCompleteUserDataObjectSD", new IntegratedSecuritySDCompleteUserDataObject());
			// The four WS_ properties have basic resolvers only.
			m_BasicResolvers.Add("WS_View", new MODELWS_ViewResolver());
			m_BasicResolvers.Add("WS_Insert", new MODELWS_InsertResolver());    		
			m_BasicResolvers.Add("WS_Update", new MODELWS_UpdateResolver());    		
			m_BasicResolvers.Add("WS_Delete", new MODELWS_DeleteResolver());    		
			m_BasicResolvers.Add("CommitOnExit", new MODELCommitOnExitResolver());
			m_BasicResolvers.Add("USE_ENCRYPTION", new MODELUSE_ENCRYPTIONResolver());
			// The validity resolver created for USE_ENCRYPTION is shared with HTTP_PROTOCOL and
			// WEB_SECURITY_LEVEL below, so a change to its checks affects all three properties.
			m_CustomValidResolver.Add("USE_ENCRYPTION", new RemoveUmpvValidResolver());
			m_BasicResolvers.Add("HTTP_PROTOCOL", new MODELHTTP_PROTOCOLResolver());
			// Reads the USE_ENCRYPTION entry back, so that registration must stay above this line
			// and the next two.
			m_CustomValidResolver.Add("HTTP_PROTOCOL", m_CustomValidResolver["USE_ENCRYPTION"]);
			m_BasicResolvers.Add("WEB_SECURITY_LEVEL", new MODELWEB_SECURITY_LEVELResolver());
			m_CustomValidResolver.Add("WEB_SECURITY_LEVEL", m_CustomValidResolver["USE_ENCRYPTION"]);
			m_BasicResolvers.Add("idNULLS_BEHAVIOR", new MODELidNULLS_BEHAVIORResolver());
			m_BasicResolvers.Add("idEMPTY_BEHAVIOR", new MODELidEMPTY_BEHAVIORResolver());
			m_BasicResolvers.Add("SHOWMASTERPAGE_POPUP", new MODELSHOWMASTERPAGE_POPUPResolver());
			m_BasicResolvers.Add("Theme", new MODELThemeResolver());
			// Theme gets both a default and a validity resolver, each its own instance.
			m_CustomDefaultResolver.Add("Theme", new DefaultThemeDefaultResolver());
			m_CustomValidResolver.Add("Theme", new DefaultThemeValidResolver());
			m_BasicResolvers.Add("DocumentType", new MODELDocumentTypeResolver());
			m_BasicResolvers.Add("WebUX", new MODELWebUXResolver());
			m_BasicResolvers.Add("DefaultWebFormEditor", new MODELDefaultWebFormEditorResolver());
			// The visibility resolver created here also serves WebFormDefaults, so both properties
			// take their visibility from the same object.
			m_CustomVisibleResolver.Add("DefaultWebFormEditor", new LayoutEditorForWebVisibleResolver());
			m_BasicResolvers.Add("WebFormDefaults", new MODELWebFormDefaultsResolver());
			m_CustomVisibleResolver.Add("WebFormDefaults", m_CustomVisibleResolver["DefaultWebFormEditor"]);
            
			// Custom entries for idMASTER_PAGE are added before its basic resolver; the tables are
			// filled independently, so this order does not change what each holds.
			m_CustomDefaultResolver.Add("idMASTER_PAGE", new DefaultMasterPageDefaultResolver());
			m_CustomValidResolver.Add("idMASTER_PAGE", new MasterPageValidResolver());
			m_BasicResolvers.Add("idMASTER_PAGE", new MODELidMASTER_PAGEResolver());
			m_BasicResolvers.Add("DATEPICKER_IMAGE", new MODELDATEPICKER_IMAGEResolver());
			// DATEPICKER_IMAGE and the row and prompt image properties below each pair a basic
			// resolver with their own default resolver.
			m_CustomDefaultResolver.Add("DATEPICKER_IMAGE", new DatepickerImageDefaultResolver());
            
			m_BasicResolvers.Add("DELETE_ROW_METHOD", new MODELDELETE_ROW_METHODResolver());
			m_BasicResolvers.Add("DELETE_ROW_IMAGE", new MODELDELETE_ROW_IMAGEResolver());
			m_CustomDefaultResolver.Add("DELETE_ROW_IMAGE", new DeleteRowImageDefaultResolver());
			m_BasicResolvers.Add("UNDELETE_ROW_IMAGE", new MODELUNDELETE_ROW_IMAGEResolver());
			m_CustomDefaultResolver.Add("UNDELETE_ROW_IMAGE", new UndeleteRowImageDefaultResolver());
			m_BasicResolvers.Add("PROMPT_IMAGE", new MODELPROMPT_IMAGEResolver());
			m_CustomDefaultResolver.Add("PROMPT_IMAGE", new PromptImageDefaultResolver());
			m_BasicResolvers.Add("DELETE_COLUMN_POSITION", new MODELDELETE_COLUMN_POSITIONResolver());
			m_BasicResolvers.Add("DELETE_COLUMN_POSITION_FREE", new MODELDELETE_COLUMN_POSITION_FREEResolver());
			m_BasicResolvers.Add("DELETE_COLUMN_TOOLTIP", new MODELDELETE_COLUMN_TOOLTIPResolver());
			m_BasicResolvers.Add("DELETE_COLUMN_TITLE", new MODELDELETE_COLUMN_TITLEResolver());
			m_BasicResolvers.Add("STOP_ON_ERROR", new MODELSTOP_ON_ERRORResolver());
			m_BasicResolvers.Add("VALIDATION_MESSAGE_POSITION", new MODELVALIDATION_MESSAGE_POSITIONResolver());
			m_BasicResolvers.Add("VALIDATION_MESSAGE_OVERLAP", new MODELVALIDATION_MESSAGE_OVERLAPResolver());
			m_BasicResolvers.Add("VALIDATION_MESSAGE_DISPLAY", new MODELVALIDATION_MESSAGE_DISPLAYResolver());
			m_BasicResolvers.Add("idFormClassList", new MODELidFormClassListResolver());
			// The four button properties add their default resolver before the basic one, the same
			// order used for the font properties that follow.
			m_CustomDefaultResolver.Add("ADD_BUTTON", new AddButtonBitmapDefaultResolver());
			m_BasicResolvers.Add("ADD_BUTTON", new MODELADD_BUTTONResolver());
			m_CustomDefaultResolver.Add("UPD_BUTTON", new UpdateButtonBitmapDefaultResolver());
			m_BasicResolvers.Add("UPD_BUTTON", new MODELUPD_BUTTONResolver());
			m_CustomDefaultResolver.Add("CNF_BUTTON", new ConfirmButtonBitmapDefaultResolver());
			m_BasicResolvers.Add("CNF_BUTTON", new MODELCNF_BUTTONResolver());
			m_CustomDefaultResolver.Add("DLT_BUTTON", new DeleteButtonBitmapDefaultResolver());
			m_BasicResolvers.Add("DLT_BUTTON", new MODELDLT_BUTTONResolver());
			m_CustomDefaultResolver.Add("PROP_ATT_FONT", new DefaultAttFontDefaultResolver());
			m_BasicResolvers.Add("PROP_ATT_FONT", new MODELPROP_ATT_FONTResolver());
			m_CustomDefaultResolver.Add("PROP_TEXT_FONT", new DefaultTextFontDefaultResolver());
			m_BasicResolvers.Add("PROP_TEXT_FONT", new MODELPROP_TEXT_FONTResolver());
			m_CustomDefaultResolver.Add("PROP_BTN_FONT", new DefaultBtnFontDefaultResolver());
			m_BasicResolvers.Add("PROP_BTN_FONT", new MODELPROP_BTN_FONTResolver());
			m_BasicResolvers.Add("PromptDefaults", new MODELPromptDefaultsResolver());
			m_BasicResolvers.Add("ButtonpPrompt", new MODELButtonpPromptResolver());
			m_BasicResolvers.Add("ColorPrompt", new MODELColorPromptResolver());
			m_BasicResolvers.Add("PromptColor", new MODELPromptColorResolver());
			m_CustomDefaultResolver.Add("PROP_RPT_ATT_FONT", new DefaultRptAttFontDefaultResolver());
			// PROP_RPT_ATT_FONT pairs a read-only resolver with a visibility resolver.
			// PROP_RPT_TEXT_FONT reads both instances back from the tables by this key, so these
			// lines must stay above that property's registration.
			m_CustomReadOnlyResolver.Add("PROP_RPT_ATT_FONT", new NotDesignModelReadonlyResolver());
			m_CustomVisibleResolver.Add("PROP_RPT_ATT_FONT", new OnlyDesignModelVisibleResolver());
			m_BasicResolvers.Add("PROP_RPT_ATT_FONT", new MODELPROP_RPT_ATT_FONTResolver());
			m_CustomDefaultResolver.Add("PROP_RPT_TEXT_FONT", new DefaultRptTextFontDefaultResolver());
			m_CustomReadOnlyResolver.Add("PROP_RPT_TEXT_FONT", m_CustomReadOnlyResolver["PROP_RPT_ATT_FONT"]);
			m_CustomVisibleResolver.Add("PROP_RPT_TEXT_FONT", m_CustomVisibleResolver["PROP_RPT_ATT_FONT"]);
			m_BasicResolvers.Add("PROP_RPT_TEXT_FONT", new MODELPROP_RPT_TEXT_FONTResolver());
			// In the remaining registrations, only ExternalNamespace, DefaultNLS_SUPPORT and the
			// three image upload sizes get anything beyond a basic resolver.
			m_BasicResolvers.Add("DefaultReportOutput", new MODELDefaultReportOutputResolver());
			m_BasicResolvers.Add("ExternalNamespace", new MODELExternalNamespaceResolver());
			m_CustomDefaultResolver.Add("ExternalNamespace", new DefaultExposedNamespaceDefaultResolver());
			m_BasicResolvers.Add("URLAccess", new MODELURLAccessResolver());
			m_BasicResolvers.Add("DefaultNLS_SUPPORT", new MODELDefaultNLS_SUPPORTResolver());
			m_CustomDefaultResolver.Add("DefaultNLS_SUPPORT", new NLSDefaultResolver());
			m_BasicResolvers.Add("AjaxRequestsSecurity", new MODELAjaxRequestsSecurityResolver());
			m_BasicResolvers.Add("OnSessionTimeout", new MODELOnSessionTimeoutResolver());
			m_BasicResolvers.Add("idXmlInclude", new MODELidXmlIncludeResolver());
			m_BasicResolvers.Add("idXmlDateSerialization", new MODELidXmlDateSerializationResolver());
			m_BasicResolvers.Add("AUTO_REFRESH", new MODELAUTO_REFRESHResolver());
			m_BasicResolvers.Add("CACHE_CONTENT_EXPIRATION", new MODELCACHE_CONTENT_EXPIRATIONResolver());
			m_BasicResolvers.Add("LargeImageUploadSize", new MODELLargeImageUploadSizeResolver());
			// One validity resolver instance checks all three image upload sizes; Medium and Small
			// read it back from the table by the LargeImageUploadSize key.
			m_CustomValidResolver.Add("LargeImageUploadSize", new ImageUploadSizeValidResolver());
			m_BasicResolvers.Add("MediumImageUploadSize", new MODELMediumImageUploadSizeResolver());
			m_CustomValidResolver.Add("MediumImageUploadSize", m_CustomValidResolver["LargeImageUploadSize"]);
			m_BasicResolvers.Add("SmallImageUploadSize", new MODELSmallImageUploadSizeResolver());
			m_CustomValidResolver.Add("SmallImageUploadSize", m_CustomValidResolver["LargeImageUploadSize"]);
			m_BasicResolvers.Add("LinkedVersion", new MODELLinkedVersionResolver());
			m_BasicResolvers.Add("RemoteVersion", new MODELRemoteVersionResolver());            
			m_BasicResolvers.Add("FixedObjectsVersionDates", new MODELFixedObjectsVersionDatesResolver());
			m_BasicResolvers.Add("RemoteVersionId", new MODELRemoteVersionIdResolver());
			// The version-related properties and DisconnectFromServer close the list with basic
			// resolvers only; the context resolver is assigned after them, once every table entry
			// above is in place.
			m_BasicResolvers.Add("DisconnectFromServer", new MODELDisconnectFromServerResolver());

			//Cross Property Translation
			m_ContextResolver = new ContextResolverBase();
			#endregion
		}
	}
}
