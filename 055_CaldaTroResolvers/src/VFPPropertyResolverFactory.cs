/*
 * Builds the property-resolver table for one target environment. The constructor fills collections
 * inherited from the base class, registering a resolver instance under each property-name string.
 * Most names get only a basic resolver. Four also get a custom default resolver, and one of those
 * also gets a custom validity resolver. The constructor ends by setting a context resolver, a
 * private nested type that reports three dependency names. All registration happens at
 * construction, so the table is complete once the object exists.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed, so these registrations can only be changed in this constructor, not extended by a
	/// subclass.
	/// </summary>
	public sealed class VFPPropertyResolverFactory : ResolverFactoryBase
	{        
		/// <summary>
		/// The body relies on m_BasicResolvers, m_CustomDefaultResolver and m_CustomValidResolver
		/// already being usable, since none of them is created here.
		/// </summary>
		public VFPPropertyResolverFactory() : base()
		{
			//In case a new resolver is added, is need to add it to BasicResolvers property 
			m_BasicResolvers.Add("MAIN_GEN", new VFPMAIN_GENResolver());
			m_BasicResolvers.Add("MAIN_DBMS", new VFPMAIN_DBMSResolver());
			m_BasicResolvers.Add("IS_WEB_GEN", new VFPIS_WEB_GENResolver());
			m_BasicResolvers.Add("HelpKeyword", new VFPHelpKeywordResolver());
			m_BasicResolvers.Add("PSEUDO_CHECK", new VFPPSEUDO_CHECKResolver());
			m_BasicResolvers.Add("CONFIRM", new VFPCONFIRMResolver());
			m_BasicResolvers.Add("SET_EXACT", new VFPSET_EXACTResolver());
			m_BasicResolvers.Add("INDEX_CHK", new VFPINDEX_CHKResolver());
			m_BasicResolvers.Add("MAIN_CALL_TYPE", new VFPMAIN_CALL_TYPEResolver());
			m_BasicResolvers.Add("ConfirmTransaction", new VFPConfirmTransactionResolver());
			m_BasicResolvers.Add("AUTOCENTER", new VFPAUTOCENTERResolver());
			m_BasicResolvers.Add("AttWidthScale", new VFPAttWidthScaleResolver());
			m_BasicResolvers.Add("FormClassSelector", new VFPFormClassSelectorResolver());
			m_BasicResolvers.Add("STATUSBAR", new VFPSTATUSBARResolver());
			m_BasicResolvers.Add("TAB_PAGE_EXIT", new VFPTAB_PAGE_EXITResolver());
			m_BasicResolvers.Add("SHOW_FRM", new VFPSHOW_FRMResolver());
			m_BasicResolvers.Add("FC_READONLY", new VFPFC_READONLYResolver());
			m_BasicResolvers.Add("SUBFILE_ORDER", new VFPSUBFILE_ORDERResolver());
			m_BasicResolvers.Add("WP_SKIP", new VFPWP_SKIPResolver());
			m_BasicResolvers.Add("SHOW_M", new VFPSHOW_MResolver());
			m_BasicResolvers.Add("SHOW_T", new VFPSHOW_TResolver());
			m_BasicResolvers.Add("WORKFILE_LINES", new VFPWORKFILE_LINESResolver());
			m_BasicResolvers.Add("WP_RESIZE", new VFPWP_RESIZEResolver());
			// From here through KEY_ENTER the resolver classes have no VFP prefix. Each is still
			// registered under the key string given in its call, not under its class name.
			m_BasicResolvers.Add("idUSE_WEB_DATEPICKER", new idUSE_WEB_DATEPICKERResolver());
			m_BasicResolvers.Add("WNUM_DATEPICKER", new WNUM_DATEPICKERResolver());
			m_BasicResolvers.Add("FIRST_WD_DATEPICKER", new FIRST_WD_DATEPICKERResolver());
			m_BasicResolvers.Add("FIELD_EXIT", new FIELD_EXITResolver());
			m_BasicResolvers.Add("ESCAPE_FUNCTION", new ESCAPE_FUNCTIONResolver());
			m_BasicResolvers.Add("ASSIGNED_FNC_KEYS", new ASSIGNED_FNC_KEYSResolver());
			m_BasicResolvers.Add("KEY_HELP", new KEY_HELPResolver());
			m_BasicResolvers.Add("KEY_CHECK", new KEY_CHECKResolver());
			m_BasicResolvers.Add("KEY_EXIT", new KEY_EXITResolver());
			m_BasicResolvers.Add("KEY_PROMPT", new KEY_PROMPTResolver());
			m_BasicResolvers.Add("KEY_REFRESH", new KEY_REFRESHResolver());
			m_BasicResolvers.Add("KEY_INSERT", new KEY_INSERTResolver());
			m_BasicResolvers.Add("KEY_PREVIOUS", new KEY_PREVIOUSResolver());
			m_BasicResolvers.Add("KEY_NEXT", new KEY_NEXTResolver());
			m_BasicResolvers.Add("KEY_RETRIEVE", new KEY_RETRIEVEResolver());
			m_BasicResolvers.Add("KEY_MENU", new KEY_MENUResolver());
			m_BasicResolvers.Add("KEY_UPDATE", new KEY_UPDATEResolver());
			m_BasicResolvers.Add("KEY_CANCEL", new KEY_CANCELResolver());
			m_BasicResolvers.Add("KEY_DELETE", new KEY_DELETEResolver());
			m_BasicResolvers.Add("KEY_DISPLAY", new KEY_DISPLAYResolver());
			m_BasicResolvers.Add("KEY_SELECT", new KEY_SELECTResolver());
			m_BasicResolvers.Add("KEY_FIRST", new KEY_FIRSTResolver());
			m_BasicResolvers.Add("KEY_LAST", new KEY_LASTResolver());
			m_BasicResolvers.Add("KEY_ENTER", new KEY_ENTERResolver());
			// KEY_MOREKEYS breaks the run of unprefixed KEY_ classes and uses a VFP-prefixed
			// resolver.
			m_BasicResolvers.Add("KEY_MOREKEYS", new VFPKEY_MOREKEYSResolver());
			m_BasicResolvers.Add("PRN_DLG", new VFPPRN_DLGResolver());
			m_BasicResolvers.Add("PRINT_METHOD", new VFPPRINT_METHODResolver());
			m_BasicResolvers.Add("RV_MAXIMIZE", new VFPRV_MAXIMIZEResolver());
			m_BasicResolvers.Add("RV_ONTOP", new VFPRV_ONTOPResolver());
			m_BasicResolvers.Add("RV_MODAL", new VFPRV_MODALResolver());
			m_BasicResolvers.Add("PRN_ROW_HEIGHT", new VFPPRN_ROW_HEIGHTResolver());
			m_BasicResolvers.Add("CALC", new VFPCALCResolver());
			m_BasicResolvers.Add("CALENDAR", new VFPCALENDARResolver());
			m_BasicResolvers.Add("CTOD_FMT", new VFPCTOD_FMTResolver());
			m_BasicResolvers.Add("YEAR_LIMIT", new VFPYEAR_LIMITResolver());
			m_BasicResolvers.Add("GRID_COMBO", new VFPGRID_COMBOResolver());
			m_BasicResolvers.Add("GRID_LISTBOX", new VFPGRID_LISTBOXResolver());
			m_BasicResolvers.Add("CANCEL_FUNCTION", new VFPCANCEL_FUNCTIONResolver());
			m_BasicResolvers.Add("OUT_RANGE_ERROR", new VFPOUT_RANGE_ERRORResolver());
			m_BasicResolvers.Add("SIZE_CORRECT", new VFPSIZE_CORRECTResolver());
			m_BasicResolvers.Add("TMP_FILES", new VFPTMP_FILESResolver());
			m_BasicResolvers.Add("EXPAND_DYNAMIC_CALL", new VFPEXPAND_DYNAMIC_CALLResolver());
			// AutomaticPrompts is registered under the same key twice, once as a custom default
			// resolver and once as a basic resolver. The two collections are separate, so the key
			// appears once in each.
			m_CustomDefaultResolver.Add("AutomaticPrompts", new AutomaticPromptsDefaultResolver());
			m_BasicResolvers.Add("AutomaticPrompts", new VFPAutomaticPromptsResolver());
			m_BasicResolvers.Add("TYPE_ERRORS", new VFPTYPE_ERRORSResolver());
			m_CustomDefaultResolver.Add("STD_FUNC", new StandardFunctionsForEnvironmentDefaultResolver());
			m_BasicResolvers.Add("STD_FUNC", new VFPSTD_FUNCResolver());
			m_BasicResolvers.Add("SPC_WARNINGS_DISABLED", new VFPSPC_WARNINGS_DISABLEDResolver());
			// Here the default is added after the basic resolver, the reverse of the order used
			// for AutomaticPrompts and STD_FUNC. Because the two calls go into different
			// collections, their order does not change what either collection holds.
			m_CustomDefaultResolver.Add("SPC_WARNINGS_DISABLED", new DisabledWarningsDefaultResolver());
			m_BasicResolvers.Add("SPC_WARNINGS_AS_ERRORS", new VFPSPC_WARNINGS_AS_ERRORSResolver());
			// VFPPath is the only key with entries in all three collections: a default resolver, a
			// validity resolver and the basic resolver.
			m_CustomDefaultResolver.Add("VFPPath", new VFPPathDefaultResolver());
			m_CustomValidResolver.Add("VFPPath", new FileExistValidResolver());
			m_BasicResolvers.Add("VFPPath", new VFPVFPPathResolver());
			m_BasicResolvers.Add("LOG_TABLES", new VFPLOG_TABLESResolver());
			m_BasicResolvers.Add("LOG_FILE", new VFPLOG_FILEResolver());

			// Set last, after all property resolvers, as a single object that is not keyed by
			// property name.
			m_ContextResolver = new VFPContextResolver();
		}

        /// <summary>
        /// Supplies the context-level dependency list and overrides only GetDependencies from its
        /// base.
        /// </summary>
        private class VFPContextResolver : ContextResolverBase
        {
            public override string[] GetDependencies()
            {
                // Returns the field itself, so every call on the same instance yields the same
                // three names in the same order.
                return m_Dependencies;
            }

            /// <summary>
            /// Instance field, so each VFPContextResolver gets its own copy of this list when it is
            /// constructed.
            /// </summary>
            string[] m_Dependencies = {    "CFMTRN",    "IsStandardVariable",    "SHOW_S"};
        }
	}
}
