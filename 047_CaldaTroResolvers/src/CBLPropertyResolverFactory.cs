/*
 * Builds this CBL set's table from property names to resolvers, all of it at construction. The
 * constructor fills the inherited m_BasicResolvers collection with one resolver per property name.
 * For a few names that also have a basic resolver, it adds separate default resolvers to
 * m_CustomDefaultResolver. Last, it installs a context resolver. Nothing is added after the
 * constructor here, so a property needs its name registered below to get a resolver from this
 * factory.
 */
using System;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    public sealed class CBLPropertyResolverFactory : ResolverFactoryBase
    {
        #region ContextResolver
        /// <summary>
        /// A context resolver private to this factory. Its only behaviour of its own is reporting
        /// CFMTRN as a dependency.
        /// </summary>
        private class CBLContextResolver : ContextResolverBase
        {
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
			/// <summary>
			/// An instance field holding the single dependency name that GetDependencies returns.
			/// </summary>
			private string[] m_Dependencies = new string[] { "CFMTRN" };
        }
        #endregion
        /// <summary>
        /// Runs the base constructor before any of the Add calls below, which write into inherited
        /// collections.
        /// </summary>
        public CBLPropertyResolverFactory() : base()
        {
            #region General Resolvers
			// Each Add pairs a property name string with a new resolver instance, so every
			// property gets its own resolver object, created once per factory.
			m_BasicResolvers.Add("MAIN_GEN"               , new CBLMAIN_GENResolver());
			m_BasicResolvers.Add("MAIN_DBMS"              , new CBLMAIN_DBMSResolver());
			m_BasicResolvers.Add("IS_WEB_GEN"             , new CBLIS_WEB_GENResolver());
			m_BasicResolvers.Add("HelpKeyword"            , new CBLHelpKeywordResolver());

			m_BasicResolvers.Add("PSEUDO_CHECK_ALL"       , new CBLPSEUDO_CHECK_ALLResolver());
            m_BasicResolvers.Add("DELETE_SOURCES"         , new CBLDELETE_SOURCESResolver());
            m_BasicResolvers.Add("COMPILE_OPTS"           , new CBLCOMPILE_OPTSResolver());
        	m_BasicResolvers.Add("COMMITMENT"             , new CBLCOMMITMENTResolver());
         	m_BasicResolvers.Add("LEVEL_CHECK"            , new CBLLEVEL_CHECKResolver());
         	m_BasicResolvers.Add("TGTRLS"                 , new CBLTGTRLSResolver());
			m_BasicResolvers.Add("CLIBL_400"              , new CBLCLIBL_400Resolver());
			m_BasicResolvers.Add("MENU_CMDL"              , new CBLMENU_CMDLResolver());
			m_BasicResolvers.Add("PRT_DDS"                , new CBLPRT_DDSResolver());
			m_BasicResolvers.Add("BLOCK_PARAM"            , new CBLBLOCK_PARAMResolver());
         	m_BasicResolvers.Add("DISPLAY_SIZE"           , new CBLDISPLAY_SIZEResolver());
			m_BasicResolvers.Add("ConfirmTransaction"     , new CBLConfirmTransactionResolver());
         	m_BasicResolvers.Add("CONFIRM"                , new CBLCONFIRMResolver());
         	m_BasicResolvers.Add("SUBMIT_PREFIX"          , new CBLSUBMIT_PREFIXResolver());
			m_BasicResolvers.Add("DDS_FILE_NAME_CONVENTION",new CBLDDS_FILE_NAME_CONVENTIONResolver());			
         	m_BasicResolvers.Add("CTOD_FMT"               , new CBLCTOD_FMTResolver());
         	m_BasicResolvers.Add("YEAR_LIMIT"             , new CBLYEAR_LIMITResolver());
         	m_BasicResolvers.Add("BEEPONERROR"            , new CBLBEEPONERRORResolver());
         	m_BasicResolvers.Add("BEEPONMSG"              , new CBLBEEPONMSGResolver());
         	m_BasicResolvers.Add("RIGHT_ALIGN"            , new CBLRIGHT_ALIGNResolver());
         	m_BasicResolvers.Add("AUTOSKIP"               , new CBLAUTOSKIPResolver());
         	// AUTOENTERResolver and most of the KEY_ resolvers below lack the CBL prefix, unlike
         	// KEY_MOREKEYS. The factory registers them the same way.
         	m_BasicResolvers.Add("AUTOENTER"              , new AUTOENTERResolver());

         	m_BasicResolvers.Add("TRIGGER_ORDERED"        , new CBLTRIGGER_ORDEREDResolver());
			m_BasicResolvers.Add("ASSIGNED_FNC_KEYS"      , new ASSIGNED_FNC_KEYSResolver());
			m_BasicResolvers.Add("KEY_HELP"               , new KEY_HELPResolver());
			m_BasicResolvers.Add("KEY_CHECK"              , new KEY_CHECKResolver());
			m_BasicResolvers.Add("KEY_EXIT"               , new KEY_EXITResolver());
			m_BasicResolvers.Add("KEY_PROMPT"             , new KEY_PROMPTResolver());
			m_BasicResolvers.Add("KEY_REFRESH"            , new KEY_REFRESHResolver());
			m_BasicResolvers.Add("KEY_INSERT"             , new KEY_INSERTResolver());
			m_BasicResolvers.Add("KEY_PREVIOUS"           , new KEY_PREVIOUSResolver());
			m_BasicResolvers.Add("KEY_NEXT"               , new KEY_NEXTResolver());
			m_BasicResolvers.Add("KEY_RETRIEVE"           , new KEY_RETRIEVEResolver());
			m_BasicResolvers.Add("KEY_MENU"               , new KEY_MENUResolver());
			m_BasicResolvers.Add("KEY_UPDATE"             , new KEY_UPDATEResolver());
			m_BasicResolvers.Add("KEY_CANCEL"             , new KEY_CANCELResolver());
			m_BasicResolvers.Add("KEY_DELETE"             , new KEY_DELETEResolver());
			m_BasicResolvers.Add("KEY_DISPLAY"            , new KEY_DISPLAYResolver());
			m_BasicResolvers.Add("KEY_SELECT"             , new KEY_SELECTResolver());
			m_BasicResolvers.Add("KEY_FIRST"              , new KEY_FIRSTResolver());
			m_BasicResolvers.Add("KEY_LAST"               , new KEY_LASTResolver());
			m_BasicResolvers.Add("KEY_ENTER"              , new KEY_ENTERResolver());
			m_BasicResolvers.Add("KEY_MOREKEYS"           , new CBLKEY_MOREKEYSResolver());

			// The DESC_ entries mirror most KEY_ names but not all of them: KEY_HELP, KEY_CHECK,
			// KEY_LAST and KEY_ENTER have no DESC_ counterpart here.
			m_BasicResolvers.Add("DESC_EXIT"         	  , new CBLDESC_EXITResolver());
			m_BasicResolvers.Add("DESC_PROMPT"       	  , new CBLDESC_PROMPTResolver());
			m_BasicResolvers.Add("DESC_REFRESH"      	  , new CBLDESC_REFRESHResolver());
			m_BasicResolvers.Add("DESC_INSERT"       	  , new CBLDESC_INSERTResolver());
			m_BasicResolvers.Add("DESC_PREVIOUS"     	  , new CBLDESC_PREVIOUSResolver());
			m_BasicResolvers.Add("DESC_NEXT"         	  , new CBLDESC_NEXTResolver());
			m_BasicResolvers.Add("DESC_RETRIEVE"     	  , new CBLDESC_RETRIEVEResolver());
			m_BasicResolvers.Add("DESC_MENU"         	  , new CBLDESC_MENUResolver());
			m_BasicResolvers.Add("DESC_UPDATE"       	  , new CBLDESC_UPDATEResolver());
			m_BasicResolvers.Add("DESC_CANCEL"       	  , new CBLDESC_CANCELResolver());
			m_BasicResolvers.Add("DESC_DELETE"       	  , new CBLDESC_DELETEResolver());
			m_BasicResolvers.Add("DESC_SELECT"       	  , new CBLDESC_SELECTResolver());
			m_BasicResolvers.Add("DESC_FIRST"        	  , new CBLDESC_FIRSTResolver());
			m_BasicResolvers.Add("DESC_DISPLAY"      	  , new CBLDESC_DISPLAYResolver());
			m_BasicResolvers.Add("DESC_MOREKEYS"     	  , new CBLDESC_MOREKEYSResolver());

			m_BasicResolvers.Add("EXPAND_DYNAMIC_CALL"	  , new EXPAND_DYNAMIC_CALLResolver());

            // AutomaticPrompts gets two entries: a default resolver in m_CustomDefaultResolver and
            // a basic resolver in m_BasicResolvers. Because these are separate collections, the
            // same key can appear in both.
            m_CustomDefaultResolver.Add("AutomaticPrompts", new AutomaticPromptsDefaultResolver());
			m_BasicResolvers.Add("AutomaticPrompts"       , new AutomaticPromptsResolver());

            // STD_FUNC also has both a basic resolver and a custom default resolver, with the
            // default coming from StandardFunctionsForEnvironmentDefaultResolver.
            m_BasicResolvers.Add("STD_FUNC", new STD_FUNCResolver());
            m_CustomDefaultResolver.Add("STD_FUNC", new StandardFunctionsForEnvironmentDefaultResolver());

            // SPC_WARNINGS_DISABLED has a basic resolver that already supplies a fixed default
            // string, plus a custom default resolver. This class does not decide which of the two
            // is used.
            m_BasicResolvers.Add("SPC_WARNINGS_DISABLED", new CBLSPC_WARNINGS_DISABLEDResolver());
            m_CustomDefaultResolver.Add("SPC_WARNINGS_DISABLED", new DisabledWarningsDefaultResolver());

            // No custom default resolver is registered for SPC_WARNINGS_AS_ERRORS.
            m_BasicResolvers.Add("SPC_WARNINGS_AS_ERRORS", new CBLSPC_WARNINGS_AS_ERRORSResolver());
         	#endregion

            #region Environment
            // AS_MODE is registered alongside AS_USER, AS_PASS, AS_REMEMPASS and AS_TIMEOUT, whose
            // IsApplicable checks read AS_MODE and which list it as their dependency.
            m_BasicResolvers.Add("AS_MODE"    , new CBLAS_MODEResolver());
            m_BasicResolvers.Add("AS_SERVNAME", new CBLAS_SERVNAMEResolver());
            m_BasicResolvers.Add("AS_USER"    , new CBLAS_USERResolver());
            m_BasicResolvers.Add("AS_PASS"    , new CBLAS_PASSResolver());
            m_BasicResolvers.Add("AS_REMEMPASS", new CBLAS_REMEMPASSResolver());
            m_BasicResolvers.Add("AS_TIMEOUT", new CBLAS_TIMEOUTResolver());
            // ASYNC_COMP only supplies a default of true.
            m_BasicResolvers.Add("ASYNC_COMP", new CBLASYNC_COMPResolver());
            #endregion

            // This is a single object rather than a map entry. It is assigned in the body, after
            // base construction, so this instance is the one the factory holds.
            m_ContextResolver = new CBLContextResolver();
        }             
    }
}
