/*
 * Builds the property resolver table for an HTML button control: under each property name it
 * registers the objects that decide whether the property applies, is visible, is valid and what
 * its default is. Most properties get a basic resolver from the button resolver classes, and many
 * also get a custom default resolver. ControlName also gets a custom validity resolver, and
 * CaptionExpression gets an after-set handler. A nested context resolver supplies the context keys
 * that the resolvers read, such as UserMode, FormType and AttType.
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Helpers.Conventions;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
	public sealed class HTMLBTNPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// All registration happens in the constructor, once per factory instance. One property
		/// name may sit in several tables: Caption, for example, has both a basic resolver and a
		/// custom default resolver. Keys here must match the names the resolvers use in their
		/// comparisons and dependency lists, such as Event and Caption, which depend on each other.
		/// </summary>
		public HTMLBTNPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new HTMLBTNHelpKeywordResolver());
			m_BasicResolvers.Add("idIsSDControl", new HTMLBTNidIsSDControlResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLBTNIsAbstractLayoutControlResolver());
			m_BasicResolvers.Add("ControlName", new HTMLBTNControlNameResolver());
			m_CustomValidResolver.Add("ControlName", new ControlNameValidResolver());
			m_CustomDefaultResolver.Add("ControlName", new OBJ_CTRL_NAME_DefaultResolver());
			m_CustomDefaultResolver.Add("BaseClass", new ControlBaseClassDefaultResolver());
			m_BasicResolvers.Add("BaseClass", new HTMLBTNBaseClassResolver());
			m_CustomDefaultResolver.Add("Class", new ControlClassDefaultResolver());
			m_BasicResolvers.Add("Class", new HTMLBTNClassResolver());
			m_BasicResolvers.Add("Event", new HTMLBTNEventResolver());
			m_CustomDefaultResolver.Add("Event", new BtnEventDefaultResolver());
			m_BasicResolvers.Add("Caption", new HTMLBTNCaptionResolver());
			m_CustomDefaultResolver.Add("Caption", new BtnCaptionDefaultResolver());
			// CaptionExpression is the only property with an after-set handler, and it also has a
			// default resolver and a basic resolver.
			m_AfterSetHandlersResolver.Add("CaptionExpression", new CaptionExpressionAfterSetValueHandler());
			m_CustomDefaultResolver.Add("CaptionExpression", new CaptionExpressionDefaultResolver());
			m_BasicResolvers.Add("CaptionExpression", new HTMLBTNCaptionExpressionResolver());
			m_CustomDefaultResolver.Add("title", new TooltipDefaultResolver());
			m_BasicResolvers.Add("title", new HTMLBTNtitleResolver());
			m_BasicResolvers.Add("accesskey", new HTMLBTNaccesskeyResolver());
			m_BasicResolvers.Add("Internalname", new HTMLBTNInternalnameResolver());
			m_BasicResolvers.Add("FontBold", new HTMLBTNFontBoldResolver());
			m_BasicResolvers.Add("FontItalic", new HTMLBTNFontItalicResolver());
			m_BasicResolvers.Add("FontName", new HTMLBTNFontNameResolver());
			m_BasicResolvers.Add("FontSize", new HTMLBTNFontSizeResolver());
			m_BasicResolvers.Add("FontStrikethru", new HTMLBTNFontStrikethruResolver());
			m_BasicResolvers.Add("FontUnderline", new HTMLBTNFontUnderlineResolver());
			m_BasicResolvers.Add("Font", new HTMLBTNFontResolver());
			m_CustomDefaultResolver.Add("Font", new FontDefaultResolver());
			m_BasicResolvers.Add("ForeColor", new HTMLBTNForeColorResolver());
			m_CustomDefaultResolver.Add("ForeColor", new ForeColorDefaultResolver());
			m_BasicResolvers.Add("BackColor", new HTMLBTNBackColorResolver());
			m_CustomDefaultResolver.Add("BackColor", new BackColorDefaultResolver());
			m_BasicResolvers.Add("Border", new HTMLBTNBorderResolver());
			m_CustomDefaultResolver.Add("Border", new ControlBorderWidthDefaultResolver());
			m_BasicResolvers.Add("BorderColor", new HTMLBTNBorderColorResolver());
			m_CustomDefaultResolver.Add("BorderColor", new BorderColorDefaultResolver());
			m_BasicResolvers.Add("ButtonBorderStyle", new HTMLBTNButtonBorderStyleResolver());
			m_CustomDefaultResolver.Add("ButtonBorderStyle", new BtnBorderStyleDefaultResolver());

			// visible and enabled are keyed in lower case, unlike most other properties. Their
			// resolvers depend on idIsSDControl, registered above with a fixed false default.
			m_BasicResolvers.Add("visible", new HTMLBTNvisibleResolver());
			m_BasicResolvers.Add("enabled", new HTMLBTNenabledResolver());

			// The context resolver is assigned last and contributes only a dependency list.
			m_ContextResolver = new TXT_CONTROLContextResolver();
		}

		/// <summary>
		/// Supplies a fixed set of context keys for this factory by overriding only
		/// GetDependencies.
		/// </summary>
		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Ten context keys. UserMode, FormType and AttType are among them, and the button
			/// resolvers compare against all three from context.
			/// </summary>
			private string[] m_Dependencies = new string[] { "UserMode", "OBJ_TYPE", "HAS_DOMAIN", "OBJ_DATATYPE", "VarDimsProtected", "AttEditReadonly", "ColReadOnly", "FormType", "idATTISFORMULA", "AttType" };
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
}
