/*
 * Maps each span property name to the resolvers that decide its default, visibility,
 * applicability, validity and dependencies. The constructor fills the base class collections with
 * one basic resolver per property, adds extra default, validity or after-set resolvers for some
 * names, and sets a context resolver that lists the shared context values, such as UserMode,
 * AttType and FormType, that the property resolvers query through their FromContext calls.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using System.Drawing.Design;
	using CaldaTro.Common.Resolvers;
	using CaldaTro.Common.Resolvers.Handlers;

	public sealed class HTMLSPANPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// The keys are the same names other resolvers compare against and list as dependencies,
		/// for example Fill in the BackColor resolver and FontStrikethru in the FontUnderline
		/// resolver.
		/// </summary>
		public HTMLSPANPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new HTMLSPANHelpKeywordResolver());
			m_BasicResolvers.Add("idIsSDControl", new HTMLSPANidIsSDControlResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLSPANIsAbstractLayoutControlResolver());
			m_BasicResolvers.Add("Caption", new HTMLSPANCaptionResolver());
			// Caption, CaptionExpression, BaseClass, Class, Event, GxFormat, BackColor, ForeColor
			// and Font also get a custom default resolver; for CaptionExpression, GxFormat,
			// BackColor and ForeColor the basic resolver defines GetDefaultValue as well.
			m_CustomDefaultResolver.Add("Caption", new BtnCaptionDefaultResolver());
			m_BasicResolvers.Add("CaptionExpression", new HTMLSPANCaptionExpressionResolver());
			// CaptionExpression is the only name given an after-set handler.
			m_AfterSetHandlersResolver.Add("CaptionExpression", new CaptionExpressionAfterSetValueHandler());
			m_CustomDefaultResolver.Add("CaptionExpression", new CaptionExpressionDefaultResolver());
			m_BasicResolvers.Add("id", new HTMLSPANidResolver());
			// id is checked twice: HTMLSPANidResolver refuses null or empty values, and
			// ControlNameValidResolver adds its own rule.
			m_CustomValidResolver.Add("id", new ControlNameValidResolver());
			m_CustomDefaultResolver.Add("BaseClass", new ControlBaseClassDefaultResolver());
			m_BasicResolvers.Add("BaseClass", new HTMLSPANBaseClassResolver());
			m_CustomDefaultResolver.Add("Class", new ControlClassDefaultResolver());
			m_BasicResolvers.Add("Class", new HTMLSPANClassResolver());
			m_CustomDefaultResolver.Add("Event", new BtnEventDefaultResolver());
			m_BasicResolvers.Add("Event", new HTMLSPANEventResolver());
			m_BasicResolvers.Add("ReturnOnClick", new HTMLSPANReturnOnClickResolver());
			m_BasicResolvers.Add("FontBold", new HTMLSPANFontBoldResolver());
			m_BasicResolvers.Add("FontItalic", new HTMLSPANFontItalicResolver());
			m_BasicResolvers.Add("FontName", new HTMLSPANFontNameResolver());
			m_BasicResolvers.Add("FontSize", new HTMLSPANFontSizeResolver());
			m_BasicResolvers.Add("FontStrikethru", new HTMLSPANFontStrikethruResolver());
			m_BasicResolvers.Add("FontUnderline", new HTMLSPANFontUnderlineResolver());
			m_BasicResolvers.Add("Link", new HTMLSPANLinkResolver());
			m_BasicResolvers.Add("LinkTarget", new HTMLSPANLinkTargetResolver());
			m_BasicResolvers.Add("Internalname", new HTMLSPANInternalnameResolver());
			m_BasicResolvers.Add("GxFormat", new HTMLSPANGxFormatResolver());
			m_CustomDefaultResolver.Add("GxFormat", new ControlAttFormatDefaultResolver());
			m_BasicResolvers.Add("title", new HTMLSPANtitleResolver());
			m_BasicResolvers.Add("Fill", new HTMLSPANFillResolver());
			m_BasicResolvers.Add("BackColor", new HTMLSPANBackColorResolver());
			m_CustomDefaultResolver.Add("BackColor", new BackColorDefaultResolver());
			m_BasicResolvers.Add("ForeColor", new HTMLSPANForeColorResolver());
			m_CustomDefaultResolver.Add("ForeColor", new ForeColorDefaultResolver());
			m_BasicResolvers.Add("Font", new HTMLSPANFontResolver());
			m_CustomDefaultResolver.Add("Font", new FontDefaultResolver());
			m_BasicResolvers.Add("visible", new HTMLSPANvisibleResolver());
			m_BasicResolvers.Add("enabled", new HTMLSPANenabledResolver());
			// The context resolver is kept apart from the per-property tables.
			m_ContextResolver = new TXT_CONTROLContextResolver();
		}

		#region TXT_CONTROLContextresolver
		/// <summary>
		/// Nested context resolver that only supplies the names of the context values this control
		/// type depends on.
		/// </summary>
		class TXT_CONTROLContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Twenty names held in an instance array; idIsSDControl appears here and is also
			/// registered above as a basic property.
			/// </summary>
			string[] m_Dependencies = {
				"UserMode",
				"OBJ_TYPE",
				"HAS_DOMAIN",
				"OBJ_DATATYPE",
				"VarDimsProtected",
				"AttEditReadonly",
				"ColReadOnly",
				"FormType",
				"idATTISFORMULA",
 "AttType",
 "idIsSDControl",
 "ControlType",
 "AutoResize",
 "IsUserControlWithDynamicValues",
 "DataSourceFrom",
 "EditAutocomplete",
 "InputType",
 "IsUserControl",
 "BackColorStyle",
 "ReadOnly"
			};

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
		#endregion
	}
}
