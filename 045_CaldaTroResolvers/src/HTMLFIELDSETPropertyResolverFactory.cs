/*
 * Builds the resolver tables for HTMLFIELDSET properties. The constructor registers basic
 * resolvers by property name and adds custom default, validity and after-set entries for some
 * names. It then sets a nested context resolver whose dependency list repeats the HTMLERRVW
 * factory's list of context properties.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using System.Resources;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Defines a Property resolver factory for HTML FIELDSET object
    /// </summary> 
    public sealed class HTMLFIELDSETPropertyResolverFactory : ResolverFactoryBase
    {
		/// <summary>
		/// Same name and dependency list as the nested class in the HTMLERRVW factory, but each
		/// factory has its own copy.
		/// </summary>
		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
			private string[] m_Dependencies = new string[] { "UserMode", "OBJ_TYPE", "HAS_DOMAIN", "OBJ_DATATYPE", 
				"VarDimsProtected", "AttEditReadonly", "ColReadOnly", "FormType", "idATTISFORMULA", "AttType", 
				"idIsSDControl", "ControlType" };
		}

		#region Constructors

		public HTMLFIELDSETPropertyResolverFactory()
		{
			//Basic
			m_BasicResolvers.Add("HelpKeyword", new HTMLFIELDSETHelpKeywordResolver());
			// Registered as a property here, and also named among the context resolver's
			// dependencies.
			m_BasicResolvers.Add("idIsSDControl", new HTMLFIELDSETidIsSDControlResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLFIELDSETIsAbstractLayoutControlResolver());

			#region General

            // Custom default resolvers are added for BaseClass, classref, Caption and
            // CaptionExpression, each next to its basic resolver in a separate dictionary.
            m_CustomDefaultResolver.Add("BaseClass", new ControlBaseClassDefaultResolver());
            m_BasicResolvers.Add("BaseClass", new HTMLFIELDSETBaseClassResolver());
			
            m_CustomDefaultResolver.Add("classref", new ControlClassDefaultResolver());
            m_BasicResolvers.Add("classref", new HTMLFIELDSETclassrefResolver());
            
            m_CustomDefaultResolver.Add("Caption", new BtnCaptionDefaultResolver());
            m_BasicResolvers.Add("Caption", new HTMLFIELDSETCaptionResolver());
            
            m_BasicResolvers.Add("CaptionExpression", new HTMLFIELDSETCaptionExpressionResolver());
            // CaptionExpression is the only name with an after-set handler, registered alongside
            // its basic and custom default resolvers.
            m_AfterSetHandlersResolver.Add("CaptionExpression", new CaptionExpressionAfterSetValueHandler());
            m_CustomDefaultResolver.Add("CaptionExpression", new CaptionExpressionDefaultResolver());

			//Layout	
			m_BasicResolvers.Add("id", new HTMLFIELDSETidResolver());
			// id and Internalname are gated by UserMode 1 and 0 respectively through their basic
			// resolvers. id is also checked by ControlNameValidResolver.
			m_CustomValidResolver.Add("id", new ControlNameValidResolver());
			m_CustomValidResolver.Add("height", new MeasureValidResolver());
			m_BasicResolvers.Add("height", new HTMLFIELDSETheightResolver());
			// width reuses the same MeasureValidResolver instance as height, so height must
			// already be added above before this indexer lookup runs.
			m_CustomValidResolver.Add("width", m_CustomValidResolver["height"]);
			m_BasicResolvers.Add("width", new HTMLFIELDSETwidthResolver());
			m_BasicResolvers.Add("Internalname", new HTMLFIELDSETInternalnameResolver());
			#endregion

			//Context

			m_ContextResolver = new TXT_CONTROLContextResolver();
		}

		#endregion

    }
}
