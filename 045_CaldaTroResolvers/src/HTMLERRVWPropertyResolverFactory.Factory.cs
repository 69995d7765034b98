/*
 * Builds the resolver tables for HTMLERRVW properties. The constructor fills base class
 * dictionaries, keyed by property name, with basic resolvers and, for some names, custom default
 * and validity resolvers. It then sets a nested context resolver. HTMLERRVWDefinitionLoader hands
 * this factory to each property's SetResolvers and takes its context resolver, so the keys here
 * line up with the property names the loader defines.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using System.Resources;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Defines a Property resolver factory for HTML ERRVW object
    /// </summary> 
    public sealed class HTMLERRVWPropertyResolverFactory : ResolverFactoryBase
    {
		/// <summary>
		/// Declares the context properties the resolvers compare against, such as UserMode,
		/// FormType and AttType. Only GetDependencies is overridden.
		/// </summary>
		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
			/// <summary>
			/// Each instance holds its own array and returns it as is.
			/// </summary>
			private string[] m_Dependencies = new string[] { "UserMode", "OBJ_TYPE", "HAS_DOMAIN", "OBJ_DATATYPE", 
				"VarDimsProtected", "AttEditReadonly", "ColReadOnly", "FormType", "idATTISFORMULA", "AttType", 
				"idIsSDControl", "ControlType" };
		}

		#region Constructors

		public HTMLERRVWPropertyResolverFactory()
		{
			//Basic
			m_BasicResolvers.Add("HelpKeyword", new HTMLERRVWHelpKeywordResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLERRVWIsAbstractLayoutControlResolver());

            #region General

			m_BasicResolvers.Add("ControlName", new HTMLERRVWControlNameResolver()); 
            // ControlName gets three entries: a basic resolver, a validity check and a custom
            // default.
            m_CustomValidResolver.Add("ControlName", new ControlNameValidResolver());
            m_CustomDefaultResolver.Add("ControlName", new Common.Resolvers.OBJ_CTRL_NAME_DefaultResolver());
			
            // Custom default resolvers sit next to basic ones for BaseClass, Class, ForeColor,
            // Font and BackColor. ForeColor and Font also have defaults in their basic resolvers.
            m_CustomDefaultResolver.Add("BaseClass", new ControlBaseClassDefaultResolver());
            m_BasicResolvers.Add("BaseClass", new HTMLERRVWBaseClassResolver());
            
            m_CustomDefaultResolver.Add("Class", new ControlClassDefaultResolver());
            m_BasicResolvers.Add("Class", new HTMLERRVWClassResolver());
                       
            // DisplayMode and Fill have only basic resolvers, which supply their own defaults.
            m_BasicResolvers.Add("DisplayMode", new HTMLERRVWDisplayModeResolver());
            m_BasicResolvers.Add("ForeColor", new HTMLERRVWForeColorResolver());
            m_CustomDefaultResolver.Add("ForeColor", new ForeColorDefaultResolver());
            m_BasicResolvers.Add("Font", new HTMLERRVWFontResolver());
            m_CustomDefaultResolver.Add("Font", new FontDefaultResolver());	
            m_BasicResolvers.Add("Fill", new HTMLERRVWFillResolver());

            m_BasicResolvers.Add("BackColor", new HTMLERRVWBackColorResolver());
            m_CustomDefaultResolver.Add("BackColor", new BackColorDefaultResolver());
            
			#endregion

			
			//Context

			m_ContextResolver = new TXT_CONTROLContextResolver();
		}

		#endregion

    }
}
