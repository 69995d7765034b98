/*
 * Builds the Android resolver set by filling the base class's tables, keyed by property name, in
 * its constructor. Each listed property gets one basic resolver from this assembly. Some
 * properties also get a separate default or validity resolver in the custom tables. One validity
 * resolver instance is shared between two properties. A context resolver is set once all the
 * tables are filled.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Default;

namespace CaldaTro.Resolvers
{
	public sealed class ANDROIDPropertyResolverFactory : ResolverFactoryBase
	{
		public ANDROIDPropertyResolverFactory()
		{
			m_BasicResolvers.Add("MAIN_GEN", new ANDROIDMAIN_GENResolver());
			m_BasicResolvers.Add("MAIN_DBMS", new ANDROIDMAIN_DBMSResolver());
			m_BasicResolvers.Add("IS_WEB_GEN", new ANDROIDIS_WEB_GENResolver());
			m_BasicResolvers.Add("HelpKeyword", new ANDROIDHelpKeywordResolver());
			// For SD_GENERATOR_ENABLED the default comes from the custom resolver, while the basic
			// resolver only makes the property read-only and hidden.
			m_CustomDefaultResolver.Add("SD_GENERATOR_ENABLED", new SDGeneratorEnabledDefaultResolver());
			m_BasicResolvers.Add("SD_GENERATOR_ENABLED", new ANDROIDSD_GENERATOR_ENABLEDResolver());
			// PACKAGE takes both its default and its validity from shared Java package-name
			// resolvers; its basic resolver contributes nothing beyond an empty dependency list.
			m_CustomDefaultResolver.Add("PACKAGE", new JavaPackageNameDefaultResolver());
			m_CustomValidResolver.Add("PACKAGE", new JavaPackageNameValidResolver());
			m_BasicResolvers.Add("PACKAGE", new ANDROIDPACKAGEResolver());
			m_BasicResolvers.Add("DECIMAL_MATH", new ANDROIDDECIMAL_MATHResolver());
			m_BasicResolvers.Add("COMMITMENT", new ANDROIDCOMMITMENTResolver());
			m_BasicResolvers.Add("INITIALIZE_NEW", new ANDROIDINITIALIZE_NEWResolver());
			// idUSE_WEB_DATEPICKER, WNUM_DATEPICKER and FIRST_WD_DATEPICKER form a group: the last
			// two read the first, and all three read IS_WEB_GEN.
			m_BasicResolvers.Add("idUSE_WEB_DATEPICKER", new ANDROIDidUSE_WEB_DATEPICKERResolver());
			m_BasicResolvers.Add("WNUM_DATEPICKER", new ANDROIDWNUM_DATEPICKERResolver());
			m_BasicResolvers.Add("FIRST_WD_DATEPICKER", new ANDROIDFIRST_WD_DATEPICKERResolver());
			m_BasicResolvers.Add("CTOD_FMT", new ANDROIDCTOD_FMTResolver());
			m_BasicResolvers.Add("YEAR_LIMIT", new ANDROIDYEAR_LIMITResolver());
			m_BasicResolvers.Add("BLANK_EMPTY_DATE", new ANDROIDBLANK_EMPTY_DATEResolver());
			m_CustomDefaultResolver.Add("Classpath", new ClasspathDefaultResolver());
			m_BasicResolvers.Add("Classpath", new ANDROIDClasspathResolver());
			m_CustomDefaultResolver.Add("CompilerJava", new JavaCompilerDefaultResolver());
			// The file-existence validity resolver registered here for CompilerJava is reused
			// below for InterpreterPath.
			m_CustomValidResolver.Add("CompilerJava", new FileExistValidResolver());
			m_BasicResolvers.Add("CompilerJava", new ANDROIDCompilerJavaResolver());
			m_CustomDefaultResolver.Add("Make", new NmakeDefaultResolver());
			m_BasicResolvers.Add("Make", new ANDROIDMakeResolver());
			m_CustomDefaultResolver.Add("InterpreterPath", new JavaInterpreterDefaultResolver());
			// This reads back the CompilerJava entry, so it must come after that registration.
			// Both properties then share one validity instance.
			m_CustomValidResolver.Add("InterpreterPath", m_CustomValidResolver["CompilerJava"]);
			m_BasicResolvers.Add("InterpreterPath", new ANDROIDInterpreterPathResolver());
			m_BasicResolvers.Add("ReorganizationOptions", new ANDROIDReorganizationOptionsResolver());
			m_BasicResolvers.Add("CreateDataBaseOptions", new ANDROIDCreateDataBaseOptionsResolver());

			m_ContextResolver = new ContextResolverBase();
		}
	}
}
