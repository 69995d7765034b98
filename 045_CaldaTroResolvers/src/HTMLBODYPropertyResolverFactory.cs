/*
 * Maps each HTMLBODY property name to the resolver objects that decide its behavior. The
 * constructor fills the base class tables: m_BasicResolvers gets one HTMLBODY resolver per
 * property, and m_CustomDefaultResolver adds shared default resolvers for BaseClass, classref,
 * title, Caption and CaptionExpression. m_AfterSetHandlersResolver adds a
 * CaptionExpressionAfterSetValueHandler for CaptionExpression, and m_ContextResolver names the
 * context values the resolvers may read. HTMLBODYDefinitionLoader uses one static instance of this
 * factory.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This class is a resolver factory for:
	///    - property HTMLBODY
	/// </summary>
	public sealed class HTMLBODYPropertyResolverFactory : ResolverFactoryBase
	{
		public HTMLBODYPropertyResolverFactory() : base()
		{
			// Keys are the same strings that HTMLBODYDefinitionLoader passes to SetResolvers,
			// including the lowercase classref, text and title.
			m_BasicResolvers.Add("HelpKeyword", new HTMLBODYHelpKeywordResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLBODYIsAbstractLayoutControlResolver());
			m_CustomDefaultResolver.Add("BaseClass", new ControlBaseClassDefaultResolver());
			m_BasicResolvers.Add("BaseClass", new HTMLBODYBaseClassResolver());
			m_CustomDefaultResolver.Add("classref", new ControlClassDefaultResolver());
			m_BasicResolvers.Add("classref", new HTMLBODYclassrefResolver());
			m_BasicResolvers.Add("bgColor", new HTMLBODYbgColorResolver());
			m_BasicResolvers.Add("text", new HTMLBODYtextResolver());
			m_BasicResolvers.Add("backgroundGX", new HTMLBODYbackgroundGXResolver());
			m_BasicResolvers.Add("bgProperties", new HTMLBODYbgPropertiesResolver());
			m_BasicResolvers.Add("title", new HTMLBODYtitleResolver());
			m_CustomDefaultResolver.Add("title", new TooltipDefaultResolver());
			m_BasicResolvers.Add("noWrap", new HTMLBODYnoWrapResolver());
			m_CustomDefaultResolver.Add("Caption", new BtnCaptionDefaultResolver());
			m_BasicResolvers.Add("Caption", new HTMLBODYCaptionResolver());
			m_AfterSetHandlersResolver.Add("CaptionExpression", new CaptionExpressionAfterSetValueHandler());
			m_CustomDefaultResolver.Add("CaptionExpression", new CaptionExpressionDefaultResolver());
			m_BasicResolvers.Add("CaptionExpression", new HTMLBODYCaptionExpressionResolver());
			m_BasicResolvers.Add("aLink", new HTMLBODYaLinkResolver());
			m_BasicResolvers.Add("link", new HTMLBODYlinkResolver());
			m_BasicResolvers.Add("vLink", new HTMLBODYvLinkResolver());
			m_BasicResolvers.Add("topMargin", new HTMLBODYtopMarginResolver());
			m_BasicResolvers.Add("bottomMargin", new HTMLBODYbottomMarginResolver());
			m_BasicResolvers.Add("leftMargin", new HTMLBODYleftMarginResolver());
			m_BasicResolvers.Add("rightMargin", new HTMLBODYrightMarginResolver());
			m_ContextResolver = new TXT_CONTROLContextResolver();
			
		}

		#region Private Classes

		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
			/// <summary>
			/// These names are returned as the context's dependencies; UserMode among them is what
			/// the HTMLBODY applicability checks compare against.
			/// </summary>
			private string[] m_Dependencies = { "UserMode" , "OBJ_TYPE" , "HAS_DOMAIN" , "OBJ_DATATYPE" , "VarDimsProtected" , "AttEditReadonly" , "ColReadOnly" , "FormType" , "idATTISFORMULA" };
		}

		#endregion
	}
}
