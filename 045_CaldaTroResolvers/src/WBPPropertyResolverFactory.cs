/*
 * Builds the resolver table for one kind of object's properties. The constructor fills collections
 * inherited from ResolverFactoryBase, keyed by property id. Each property gets a basic resolver
 * and, where needed, separate custom resolvers for default, validity, visibility and
 * applicability, plus after-set handlers. A few later registrations read an earlier entry back by
 * key so that several properties share one resolver instance, which makes the order of those Add
 * calls matter. The nested context resolver, assigned last, only adds a list of two properties it
 * depends on.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Public, unlike the internal resolvers it creates and registers.
	/// </summary>
	public sealed class WBPPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// All registration happens here, so each new factory builds its own fresh resolver
		/// objects; only the shared entries noted below reuse an instance.
		/// </summary>
		public WBPPropertyResolverFactory()
		{
            // The name gets both a basic resolver and an after-set handler, kept in a separate
            // collection under the same id.
            m_BasicResolvers.Add(CommonKBObjectPropertyIds.Name, new WBPNameResolver());
            m_AfterSetHandlersResolver.Add(CommonKBObjectPropertyIds.Name, new ObjectNameAfterSetHandler());

            // The description takes its default from the architecture-level
            // ObjectDescriptionResolver and everything else from WBPDescriptionResolver.
            m_CustomDefaultResolver.Add(KBObjectPropertyIds.Description, new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
            m_BasicResolvers.Add(CommonKBObjectPropertyIds.Description, new WBPDescriptionResolver());

            //KEY
            m_BasicResolvers.Add(CommonKBObjectPropertyIds.Key, new WBPKeyResolver());

			m_BasicResolvers.Add(KBObjectPropertyIds.Folder, new WBPFolderResolver());

			m_BasicResolvers.Add(KBObjectPropertyIds.ObjIsStyle, new WBPObjIsStyleResolver());
			// Theme pairs a custom default resolver with its basic one, a pattern repeated for
			// many properties below.
			m_CustomDefaultResolver.Add(WebPanelPropertyIds.Theme, new ThemeDefaultResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.Theme, new WBPThemeResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.WEB_COMP, new WBPWEB_COMPResolver());
			m_BasicResolvers.Add(KBObjectPropertyIds.URLAccess, new WBPURLAccessResolver());
			m_CustomDefaultResolver.Add(KBObjectPropertyIds.URLAccess, new UrlAccessDefaultResolver());
			// The master page has three entries: basic, custom validity and custom default.
			m_BasicResolvers.Add(WebPanelPropertyIds.MasterPage, new WBPMasterPageResolver());
			m_CustomValidResolver.Add(WebPanelPropertyIds.MasterPage, new MasterPageValidResolver());
			m_CustomDefaultResolver.Add(WebPanelPropertyIds.MasterPage, new MasterPageDefaultResolver());
            // The popup flag adds a visibility rule on top of its default and basic resolvers.
            m_CustomVisibleResolver.Add(WebPanelPropertyIds.SHOWMASTERPAGE_POPUP, new CaldaTro.Common.Resolvers.Visible.ShowMasterPagePopUpVisibleResolver());
            m_CustomDefaultResolver.Add(WebPanelPropertyIds.SHOWMASTERPAGE_POPUP, new ShowMasterPagePopUpDefaultResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.SHOWMASTERPAGE_POPUP, new WBPSHOWMASTERPAGE_POPUPResolver());
            // Keyed by a literal string rather than an id constant, so this line and the next must
            // keep the identical spelling to attach to the same property.
            m_CustomVisibleResolver.Add("sessiontype", new CaldaTro.Common.Resolvers.Visible.SessionTypeVisibleResolver());
			m_BasicResolvers.Add("sessiontype", new WBPsessiontypeResolver());
			// Data-provider property ids are registered on this factory as well, each with only a
			// basic resolver.
			m_BasicResolvers.Add(DataProviderPropertyIds.IsMain, new WBPIsMainResolver());
			m_BasicResolvers.Add(DataProviderPropertyIds.Signatures, new WBPSignaturesResolver());
			m_BasicResolvers.Add(DataProviderPropertyIds.PublicMethods, new WBPPublicMethodsResolver());

			// The prompt-related properties each get a basic resolver only.
			m_BasicResolvers.Add(CommonKBObjectPropertyIds.IsPrompt, new WBPIsPromptResolver());
			m_BasicResolvers.Add(CommonKBObjectPropertyIds.IsUserPrompt, new WBPIsUserPromptResolver());
			m_BasicResolvers.Add(CommonKBObjectPropertyIds.PMPTAssocTable, new WBPPMPTAssocTableResolver());

			// Help
			m_BasicResolvers.Add(CommonKBObjectPropertyIds.HelpKeyword, new WBPHelpKeywordResolver());

            // Vallevan metadata
            m_BasicResolvers.Add(CommonKBObjectPropertyIds.VALLEVAN_METADATA, new WBPVALLEVAN_METADATAResolver());
            // The metadata, dependency and custom or built-in property ids that follow each get
            // only a basic resolver.
            m_BasicResolvers.Add(CommonKBObjectPropertyIds.OBJECT_METADATA, new WBPOBJECT_METADATAResolver());
            m_BasicResolvers.Add(CommonKBObjectPropertyIds.DKL_DEPENDENCIES_PROPS, new WBPDKL_DEPENDENCIES_PROPSResolver());
            m_BasicResolvers.Add(CommonKBObjectPropertyIds.VALLEVAN_TYPE, new WBPVALLEVAN_TYPEResolver());
            m_BasicResolvers.Add(CommonKBObjectPropertyIds.WORKFLOW_METADATA, new WBPWORKFLOW_METADATAResolver());
            m_BasicResolvers.Add(CommonKBObjectPropertyIds.USER_METADATA, new WBPUSER_METADATAResolver());
            m_BasicResolvers.Add(CommonKBObjectPropertyIds.DKL_CUSTOM_PROPERTIES, new WBPDKL_CUSTOM_PROPERTIESResolver());
            m_BasicResolvers.Add(CommonKBObjectPropertyIds.DKL_BUILTIN_PROPERTIES, new WBPDKL_BUILTIN_PROPERTIESResolver());


            // Session timeout and automatic refresh each pair a custom default with their basic
            // resolver; auto focus, cache expiry and HTML compression have only the basic one.
            m_CustomDefaultResolver.Add(WebPanelPropertyIds.OnSessionTimeout, new OnSessionTimeoutDefaultResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.OnSessionTimeout, new WBPOnSessionTimeoutResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.WEB_AUTO_FOCUS, new WBPWEB_AUTO_FOCUSResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.CACHE_EXPIRES, new WBPCACHE_EXPIRESResolver());
			m_CustomDefaultResolver.Add(WebPanelPropertyIds.AUTO_REFRESH, new AutomaticRefreshDefaultResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.AUTO_REFRESH, new WBPAUTO_REFRESHResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.COMPRESS_HTML, new WBPCOMPRESS_HTMLResolver());
			// The integrated security level gets applicability, visibility and default rules in
			// addition to its basic resolver.
			m_CustomApplicableResolver.Add(CommonKBObjectPropertyIds.IntegratedSecurityLevel, new IntegratedSecurityLevelApplyResolver());
			m_CustomVisibleResolver.Add(CommonKBObjectPropertyIds.IntegratedSecurityLevel, new IntegratedSecurityVisibleResolver());
			m_CustomDefaultResolver.Add(CommonKBObjectPropertyIds.IntegratedSecurityLevel, new IntegratedSecurityLevelDefaultResolverFormVersion());
			m_BasicResolvers.Add(CommonKBObjectPropertyIds.IntegratedSecurityLevel, new WBPIntegratedSecurityLevelResolver());
			// The permission prefix carries default, applicability and validity rules, but no
			// visibility rule.
			m_CustomDefaultResolver.Add(WebPanelPropertyIds.IntegratedSecurityPermissionPrefix, new IntegratedSecurityPermissionPrefixDefaultResolver());
            m_CustomApplicableResolver.Add(WebPanelPropertyIds.IntegratedSecurityPermissionPrefix, new IntegratedSecurityPermissionPrefixApplyResolver());
            m_CustomValidResolver.Add(WebPanelPropertyIds.IntegratedSecurityPermissionPrefix, new IntegratedSecurityPermissionPrefixValidResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.IntegratedSecurityPermissionPrefix, new WBPIntegratedSecurityPermissionPrefixResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.IntegratedSecurityObjClientID, new WBPIntegratedSecurityObjClientIDResolver());
            // The client secret registration below reads this applicability resolver back by key,
            // so this entry must already be present when that line runs.
            m_CustomApplicableResolver.Add(WebPanelPropertyIds.IntegratedSecurityObjClientID, new IntegratedSecurityApplicationClientApplyResolver());
            m_CustomDefaultResolver.Add(WebPanelPropertyIds.IntegratedSecurityObjClientID, new IntegratedSecurityClientIdDefaultResolver());
            m_CustomValidResolver.Add(WebPanelPropertyIds.IntegratedSecurityObjClientID, new IntegratedSecurityClientIdValidResolver());
            m_AfterSetHandlersResolver.Add(WebPanelPropertyIds.IntegratedSecurityObjClientID, new CaldaTro.Common.Resolvers.Handlers.IntegratedSecurityClientIdAfterSetHandler());
			m_BasicResolvers.Add(WebPanelPropertyIds.IntegratedSecurityObjClientSecret, new WBPIntegratedSecurityObjClientSecretResolver());
            // Reuses the client id's applicability resolver object, so one instance decides
            // applicability for both properties.
            m_CustomApplicableResolver.Add(WebPanelPropertyIds.IntegratedSecurityObjClientSecret, m_CustomApplicableResolver[WebPanelPropertyIds.IntegratedSecurityObjClientID]);
            m_CustomDefaultResolver.Add(WebPanelPropertyIds.IntegratedSecurityObjClientSecret, new IntegratedSecurityClientSecretDefaultResolver());
            m_CustomValidResolver.Add(WebPanelPropertyIds.IntegratedSecurityObjClientSecret, new IntegratedSecurityClientSecretValidResolver());
            m_AfterSetHandlersResolver.Add(WebPanelPropertyIds.IntegratedSecurityObjClientSecret, new CaldaTro.Common.Resolvers.Handlers.IntegratedSecurityClientSecretAfterSetHandler());
            // The encryption key gets only a default, an after-set handler and its basic resolver,
            // with no validity or applicability entry.
            m_CustomDefaultResolver.Add(WebPanelPropertyIds.IntegratedSecurityObjClientEncriptionKey, new IntegratedSecurityClientEncryptionKeyDefaultResolver());
            m_AfterSetHandlersResolver.Add(WebPanelPropertyIds.IntegratedSecurityObjClientEncriptionKey, new CaldaTro.Common.Resolvers.Handlers.IntegratedSecurityClientEncryptionKeyAfterSetHandler());
			m_BasicResolvers.Add(WebPanelPropertyIds.IntegratedSecurityObjClientEncriptionKey, new WBPIntegratedSecurityObjClientEncriptionKeyResolver());

			m_BasicResolvers.Add(WebPanelPropertyIds.AppLocation, new WBPAppLocationResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.AppGenerator, new WBPAppGeneratorResolver());
			// The generator's default comes from ObjectGeneratorDefaultResolver, while the
			// location has only its basic resolver.
			m_CustomDefaultResolver.Add(WebPanelPropertyIds.AppGenerator, new ObjectGeneratorDefaultResolver());

			m_BasicResolvers.Add(WebPanelPropertyIds.ObjAlreadyPrivate, new WBPObjAlreadyPrivateResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.PrivateObject, new WBPPrivateObjectResolver());

			m_BasicResolvers.Add(WebPanelPropertyIds.ObjCopyright, new WBPObjCopyrightResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.ObjBuyer, new WBPObjBuyerResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.ObjPurpose, new WBPObjPurposeResolver());

			m_BasicResolvers.Add(CommonKBObjectPropertyIds.DKL_PERMISSION_BASE_ID, new WBPDKL_PERMISSION_BASE_IDResolver());
			m_BasicResolvers.Add(CommonKBObjectPropertyIds.DKL_ROLES, new WBPDKL_ROLESResolver());

			// The disabled-warnings and standard-functions entries use resolvers without the WBP
			// prefix; standard functions also gets a validity rule.
			m_CustomDefaultResolver.Add(WebPanelPropertyIds.SPC_WARNINGS_DISABLED, new DisabledWarningsDefaultResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.SPC_WARNINGS_DISABLED, new SPC_WARNINGS_DISABLEDResolver());
			m_CustomDefaultResolver.Add(WebPanelPropertyIds.STD_FUNC_OBJECT, new StandardFunctionsForObjectsDefaultResolver());
			m_CustomValidResolver.Add(WebPanelPropertyIds.STD_FUNC_OBJECT, new StandardFunctionsForObjectsValidResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.STD_FUNC_OBJECT, new STD_FUNC_OBJECTResolver());

			m_CustomDefaultResolver.Add(WebPanelPropertyIds.WebUX, new WebUserExperienceDefaultResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.WebUX, new WBPWebUXResolver());

			// The three date-picker properties each get only a basic resolver.
			m_BasicResolvers.Add(WebPanelPropertyIds.idUSE_WEB_DATEPICKER, new idUSE_WEB_DATEPICKERResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.WNUM_DATEPICKER, new WNUM_DATEPICKERResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.FIRST_WD_DATEPICKER, new FIRST_WD_DATEPICKERResolver());


			m_BasicResolvers.Add(WebPanelPropertyIds.USE_ENCRYPTION, new WBPUSE_ENCRYPTIONResolver());
			// The encryption default comes from an environment-based resolver; HTTP_PROTOCOL and
			// WEB_SECURITY_LEVEL below follow the same pattern.
			m_CustomDefaultResolver.Add(WebPanelPropertyIds.USE_ENCRYPTION, new FromEnvironmentDefaultResolver_EncryptUrlParameters());
			// The two registrations below read this RemoveUmpvValidResolver instance back by key,
			// so it must be added first.
			m_CustomValidResolver.Add(WebPanelPropertyIds.USE_ENCRYPTION, new RemoveUmpvValidResolver());

			//WEB
			m_CustomDefaultResolver.Add(WebPanelPropertyIds.HTTP_PROTOCOL, new FromEnvironmentDefaultResolver_ProtocolSpecification());
			// This is the same validity object used by USE_ENCRYPTION.
			m_CustomValidResolver.Add(WebPanelPropertyIds.HTTP_PROTOCOL, m_CustomValidResolver[WebPanelPropertyIds.USE_ENCRYPTION]);
			m_BasicResolvers.Add(WebPanelPropertyIds.HTTP_PROTOCOL, new WBPHTTP_PROTOCOLResolver());

			m_CustomDefaultResolver.Add(WebPanelPropertyIds.WEB_SECURITY_LEVEL, new FromEnvironmentDefaultResolver_WebSecurityLevel());
			// This is the third property to share the validity resolver registered for
			// USE_ENCRYPTION.
			m_CustomValidResolver.Add(WebPanelPropertyIds.WEB_SECURITY_LEVEL, m_CustomValidResolver[WebPanelPropertyIds.USE_ENCRYPTION]);
			m_BasicResolvers.Add(WebPanelPropertyIds.WEB_SECURITY_LEVEL, new WBPWEB_SECURITY_LEVELResolver());

			// The function-key list and the key properties each get a basic resolver. KEY_ENTER's
			// resolver also bases its visibility on an ASSIGNED_FNC_KEYS property.
			m_BasicResolvers.Add(WebPanelPropertyIds.ASSIGNED_FNC_KEYS, new ASSIGNED_FNC_KEYSResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.KEY_HELP, new KEY_HELPResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.KEY_REFRESH, new KEY_REFRESHResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.KEY_CANCEL, new KEY_CANCELResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.KEY_ENTER, new WBPKEY_ENTERResolver());

			// The refresh timeout has only a dependency stub, while its trigger offers "ALL" or
			// "FOCUS".
			m_BasicResolvers.Add(WebPanelPropertyIds.REFRESH_TOUT, new WBPREFRESH_TOUTResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.REFRESH_TOUT_TRIG, new WBPREFRESH_TOUT_TRIGResolver());

			// Both join resolvers default to PropertyDefaults.UMPV.
			m_BasicResolvers.Add(WebPanelPropertyIds.DBMS_JOINS, new WBPDBMS_JOINSResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.JOIN_TYPE, new WBPJOIN_TYPEResolver());

			// Hint_firstrows also defaults to PropertyDefaults.UMPV, and GenerateObject defaults
			// to true.
			m_BasicResolvers.Add(WebPanelPropertyIds.Hint_firstrows, new WBPHint_firstrowsResolver());
			m_BasicResolvers.Add(WebPanelPropertyIds.GenerateObject, new WBPGenerateObjectResolver());

			// Assigned after every per-property entry; this is one resolver for the whole factory
			// rather than an entry keyed by id.
			m_ContextResolver = new WBPContextResolver();

		}

		/// <summary>
		/// Adds nothing to ContextResolverBase except its dependency list.
		/// </summary>
		private class WBPContextResolver : ContextResolverBase
		{
			#region IDependencyResolver Members

			/// <summary>
			/// Returns the same array instance on every call, so a caller that changes its elements
			/// changes what later callers see.
			/// </summary>
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		
			#endregion

			/// <summary>
			/// An instance field created with each context resolver, naming CALL_PROTOCOL and
			/// IS_WEB_GEN.
			/// </summary>
			private string[] m_Dependencies = new string[] { WebPanelPropertyIds.CALL_PROTOCOL, WebPanelPropertyIds.IS_WEB_GEN };
		}
	}
}
