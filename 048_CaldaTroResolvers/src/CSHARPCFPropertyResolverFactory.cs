/*
 * Builds the resolver table for one generator's properties: the constructor maps each property
 * name to a new resolver instance in collections inherited from ResolverFactoryBase, then sets one
 * context resolver whose dependency list names three more properties. Besides the basic resolvers,
 * four names also get a custom default resolver, one gets a custom validity check and one gets an
 * after-set handler. All registration happens in the constructor, so a factory has its full table
 * as soon as it is created.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers.Handlers;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed, so no subclass can extend the table its constructor sets up; a different mix of
	/// properties needs its own factory deriving from ResolverFactoryBase.
	/// </summary>
	public sealed class CSHARPCFPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Keys are the property names exactly as written, mixed case included, such as "Device",
		/// "threshold" and "idUSE_WEB_DATEPICKER". Each key appears once in m_BasicResolvers, so
		/// changing a property's resolver means editing only its single Add call. Every resolver
		/// object is created here for this factory.
		/// </summary>
		public CSHARPCFPropertyResolverFactory()
		{
			this.m_BasicResolvers.Add("MAIN_GEN", new CSHARPCFMAIN_GENResolver());
			this.m_BasicResolvers.Add("MAIN_DBMS", new CSHARPCFMAIN_DBMSResolver());
			this.m_BasicResolvers.Add("IS_WEB_GEN", new CSHARPCFIS_WEB_GENResolver());
			this.m_BasicResolvers.Add("HelpKeyword", new CSHARPCFHelpKeywordResolver());
			this.m_BasicResolvers.Add("CONFIRM", new CSHARPCFCONFIRMResolver());
			this.m_BasicResolvers.Add("DMENU_MAK", new CSHARPCFDMENU_MAKResolver());
			this.m_BasicResolvers.Add("CSHARP_NAME_SPACE", new CSHARPCFCSHARP_NAME_SPACEResolver());
			this.m_BasicResolvers.Add("STRONG_NAMED_ASSEMBLY", new CSHARPCFSTRONG_NAMED_ASSEMBLYResolver());
			this.m_BasicResolvers.Add("ASSEMBLY_VERSION", new CSHARPCFASSEMBLY_VERSIONResolver());
			this.m_BasicResolvers.Add("MOBILE_VERSION", new CSHARPCFMOBILE_VERSIONResolver());
			this.m_BasicResolvers.Add("DEPLOY_MOBILE_SDK", new CSHARPCFDEPLOY_MOBILE_SDKResolver());
			this.m_BasicResolvers.Add("Device", new CSHARPCFDeviceResolver());
			this.m_BasicResolvers.Add("CF_DEVICE_BASEDIR", new CSHARPCFCF_DEVICE_BASEDIRResolver());
			this.m_BasicResolvers.Add("CSHARP_COMPILER_FLAGS", new CSHARPCFCSHARP_COMPILER_FLAGSResolver());
			this.m_BasicResolvers.Add("ASSEMBLIES_STRUCTURE", new CSHARPCFASSEMBLIES_STRUCTUREResolver());
			this.m_BasicResolvers.Add("CACHING", new CSHARPCFCACHINGResolver());
			this.m_BasicResolvers.Add("HARDLY_EVER_TTL", new CSHARPCFHARDLY_EVER_TTLResolver());
			this.m_BasicResolvers.Add("TIME_TO_TIME_TTL", new CSHARPCFTIME_TO_TIME_TTLResolver());
			this.m_BasicResolvers.Add("threshold", new CSHARPCFthresholdResolver());
			this.m_BasicResolvers.Add("LOG_OUTPUT", new CSHARPCFLOG_OUTPUTResolver());
			this.m_BasicResolvers.Add("TRACE_FILE", new CSHARPCFTRACE_FILEResolver());
			this.m_BasicResolvers.Add("CS_REORG", new CSHARPCFCS_REORGResolver());
			// CS_REORG is the only property given an after-set handler. It is registered under the
			// same key as its basic resolver, so the two entries pair up by name.
			this.m_AfterSetHandlersResolver.Add("CS_REORG", new DeployToCloudSettingAfterSetHandler());
			this.m_BasicResolvers.Add("CS_PUB_DISTR", new CSHARPCFCS_PUB_DISTRResolver());
			this.m_BasicResolvers.Add("CS_PUB_DISTR_USER", new CSHARPCFCS_PUB_DISTR_USERResolver());
			this.m_BasicResolvers.Add("CS_PUB_DISTR_PASS", new CSHARPCFCS_PUB_DISTR_PASSResolver());
			this.m_BasicResolvers.Add("CS_PUB_URL", new CSHARPCFCS_PUB_URLResolver());
			this.m_BasicResolvers.Add("CS_PUBLISHER", new CSHARPCFCS_PUBLISHERResolver());
			this.m_BasicResolvers.Add("CS_PUB_DB", new CSHARPCFCS_PUB_DBResolver());
			this.m_BasicResolvers.Add("CS_PUB_NAME", new CSHARPCFCS_PUB_NAMEResolver());
			this.m_BasicResolvers.Add("CS_PUB_INTUSER", new CSHARPCFCS_PUB_INTUSERResolver());
			this.m_BasicResolvers.Add("CS_PUB_INTPASS", new CSHARPCFCS_PUB_INTPASSResolver());
			this.m_BasicResolvers.Add("CS_PUB_USER", new CSHARPCFCS_PUB_USERResolver());
			this.m_BasicResolvers.Add("CS_PUB_PASS", new CSHARPCFCS_PUB_PASSResolver());
			this.m_BasicResolvers.Add("DBMS_JOINS", new DBMS_JOINSResolver());
			this.m_BasicResolvers.Add("JOIN_TYPE", new JOIN_TYPEResolver());
			this.m_BasicResolvers.Add("COMMITMENT", new CSHARPCFCOMMITMENTResolver());
			this.m_BasicResolvers.Add("ISOLATION_LEVEL", new CSHARPCFISOLATION_LEVELResolver());
			this.m_BasicResolvers.Add("INITIALIZE_NEW", new INITIALIZE_NEWResolver());
			this.m_BasicResolvers.Add("NULLVALUE_AS_NULL", new NULLVALUE_AS_NULLResolver());
			this.m_BasicResolvers.Add("CS_BLOB_PATH", new CSHARPCFCS_BLOB_PATHResolver());
			this.m_BasicResolvers.Add("MAX_CURSOR", new CSHARPCFMAX_CURSORResolver());
			this.m_BasicResolvers.Add("Optimize_copy", new Optimize_copyResolver());
			this.m_BasicResolvers.Add("Hint_firstrows", new Hint_firstrowsResolver());
			this.m_BasicResolvers.Add("ConfirmTransaction", new ConfirmTransactionResolver());
			this.m_BasicResolvers.Add("AttWidthScale", new CSHARPCFAttWidthScaleResolver());
			this.m_BasicResolvers.Add("STATUSBAR", new CSHARPCFSTATUSBARResolver());
			this.m_BasicResolvers.Add("SHOW_FRM", new CSHARPCFSHOW_FRMResolver());
			this.m_BasicResolvers.Add("AUTOSCROLL_FORM", new CSHARPCFAUTOSCROLL_FORMResolver());
			this.m_BasicResolvers.Add("FC_READONLY", new CSHARPCFFC_READONLYResolver());
			this.m_BasicResolvers.Add("SUBFILE_ORDER", new SUBFILE_ORDERResolver());
			this.m_BasicResolvers.Add("FIELD_TO_FIELD", new CSHARPCFFIELD_TO_FIELDResolver());
			this.m_BasicResolvers.Add("SIP_ACTIVATION", new CSHARPCFSIP_ACTIVATIONResolver());
			this.m_BasicResolvers.Add("OKBUT", new CSHARPCFOKBUTResolver());
			this.m_BasicResolvers.Add("idUSE_WEB_DATEPICKER", new idUSE_WEB_DATEPICKERResolver());
			this.m_BasicResolvers.Add("WNUM_DATEPICKER", new WNUM_DATEPICKERResolver());
			this.m_BasicResolvers.Add("FIRST_WD_DATEPICKER", new FIRST_WD_DATEPICKERResolver());
			this.m_BasicResolvers.Add("FIELD_EXIT", new FIELD_EXITResolver());
			this.m_BasicResolvers.Add("ESCAPE_FUNCTION", new ESCAPE_FUNCTIONResolver());
			this.m_BasicResolvers.Add("ASSIGNED_FNC_KEYS", new ASSIGNED_FNC_KEYSResolver());
			this.m_BasicResolvers.Add("KEY_HELP", new KEY_HELPResolver());
			this.m_BasicResolvers.Add("KEY_REFRESH", new KEY_REFRESHResolver());
			this.m_BasicResolvers.Add("KEY_CANCEL", new KEY_CANCELResolver());
			this.m_BasicResolvers.Add("KEY_ENTER", new KEY_ENTERResolver());
			this.m_BasicResolvers.Add("HELP_MODE", new CSHARPCFHELP_MODEResolver());
			this.m_BasicResolvers.Add("CTOD_FMT", new CSHARPCFCTOD_FMTResolver());
			this.m_BasicResolvers.Add("YEAR_LIMIT", new CSHARPCFYEAR_LIMITResolver());
			this.m_BasicResolvers.Add("BLANK_EMPTY_DATE", new CSHARPCFBLANK_EMPTY_DATEResolver());
			this.m_BasicResolvers.Add("EXPAND_DYNAMIC_CALL", new EXPAND_DYNAMIC_CALLResolver());
			// AutomaticPrompts, STD_FUNC, SPC_WARNINGS_DISABLED and Compiler each pair a basic
			// resolver with an m_CustomDefaultResolver entry under the identical key. The pairing
			// is by key string only, so both Add calls must spell the name the same way.
			this.m_CustomDefaultResolver.Add("AutomaticPrompts", new AutomaticPromptsDefaultResolver());
			this.m_BasicResolvers.Add("AutomaticPrompts", new AutomaticPromptsResolver());
			this.m_BasicResolvers.Add("TYPE_ERRORS", new CSHARPCFTYPE_ERRORSResolver());
			this.m_CustomDefaultResolver.Add("STD_FUNC", new StandardFunctionsForEnvironmentDefaultResolver());
			this.m_BasicResolvers.Add("STD_FUNC", new STD_FUNCResolver());
			this.m_BasicResolvers.Add("SPC_WARNINGS_DISABLED", new CSHARPCFSPC_WARNINGS_DISABLEDResolver());
			// Here the default is added after the basic resolver, while the other three pairs add
			// it first.
			this.m_CustomDefaultResolver.Add("SPC_WARNINGS_DISABLED", new DisabledWarningsDefaultResolver());
			this.m_BasicResolvers.Add("SPC_WARNINGS_AS_ERRORS", new CSHARPCFSPC_WARNINGS_AS_ERRORSResolver());
			// Compiler is the only property with entries in m_CustomDefaultResolver,
			// m_CustomValidResolver and m_BasicResolvers, each under the same key.
			this.m_CustomDefaultResolver.Add("Compiler", new DotNetCompilerDefaultResolver());
			this.m_CustomValidResolver.Add("Compiler", new FileExistValidResolver());
			this.m_BasicResolvers.Add("Compiler", new CSHARPCFCompilerResolver());
			this.m_BasicResolvers.Add("ReorganizationOptions", new CSHARPCFReorganizationOptionsResolver());
			this.m_BasicResolvers.Add("CreateDataBaseOptions", new CSHARPCFCreateDataBaseOptionsResolver());
			// Assigned last and kept outside the name-keyed tables: the factory holds a single
			// context resolver, not one per property.
			m_ContextResolver = new CSHARPCFContextResolver();
		}
		/// <summary>
		/// Private nested type, so only this factory creates it. It inherits its behaviour from
		/// ContextResolverBase and supplies only the dependency list.
		/// </summary>
		private class CSHARPCFContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Returns the field's array itself rather than a copy, so every caller sees the same
			/// three names. A change made to one element through one call would be seen by every
			/// later caller.
			/// </summary>
			public override string[] GetDependencies() { return m_Dependencies; }
			/// <summary>
			/// Field initializers run before any constructor body, so the list is filled before
			/// GetDependencies can be called.
			/// </summary>
			private string[] m_Dependencies = new string[] 
			{	"CFMTRN", 
				"IsStandardVariable",
				"SHOW_S"
			};
		}
	}
}
