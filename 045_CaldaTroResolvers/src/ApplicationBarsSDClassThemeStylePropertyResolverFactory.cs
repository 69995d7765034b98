/*
 * Builds the table of property behaviours for an application bar theme style. Its constructor
 * fills the base class's per-property collections, each keyed by property name, with behaviour
 * objects. Every property gets a basic resolver from the companion resolver file. Some also get a
 * custom default, read-only, visibility or validity resolver, or an after-set handler. One
 * visibility resolver instance, created for ThemeStyleCanRename, is reused by ResponsiveRuleId and
 * the font sub-properties. The context resolver is assigned once all properties are registered.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Resolvers;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Permite crear, a partir de una instancia de una propiedad, una instancia que especifica su comportamiento
	/// </summary>
	public sealed class ApplicationBarsSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Each region groups the registrations for one property key. The key strings must match
		/// the names the resolvers use for each other, such as the dependency lists in the resolver
		/// classes.
		/// </summary>
		public ApplicationBarsSDClassThemeStylePropertyResolverFactory() : base()
		{

			#region ThemeStyleName
			// ThemeStyleName combines a basic resolver, which validates the name and depends on
			// ThemeStyleCanRename, with its own read-only resolver and an after-set handler.
			m_BasicResolvers.Add("ThemeStyleName", new ApplicationBarsSDClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
			#endregion

			#region ThemeStyleDescription
			// ThemeStyleDescription takes its default from ObjectDescriptionResolver. Its basic
			// resolver lists ThemeStyleName as a dependency.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new ApplicationBarsSDClassThemeStyleThemeStyleDescriptionResolver());
			#endregion

			#region ThemeStyleCanRename
			// This IsDebugVisibleResolver instance is read back by key in later regions, so this
			// line must run before them.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new ApplicationBarsSDClassThemeStyleThemeStyleCanRenameResolver());
			#endregion

			#region ResponsiveRuleId
			// The entry is looked up by the ThemeStyleCanRename key rather than created anew, so
			// one object decides visibility for every property registered this way.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new ApplicationBarsSDClassThemeStyleResponsiveRuleIdResolver());
			#endregion

			#region background_color
			m_BasicResolvers.Add("background_color", new ApplicationBarsSDClassThemeStylebackground_colorResolver());
			#endregion

			#region background_image
			m_BasicResolvers.Add("background_image", new ApplicationBarsSDClassThemeStylebackground_imageResolver());
			#endregion

			#region title_image
			m_BasicResolvers.Add("title_image", new ApplicationBarsSDClassThemeStyletitle_imageResolver());
			#endregion

			#region color
			m_BasicResolvers.Add("color", new ApplicationBarsSDClassThemeStylecolorResolver());
			#endregion

			#region application_bar_icon
			m_BasicResolvers.Add("application_bar_icon", new ApplicationBarsSDClassThemeStyleapplication_bar_iconResolver());
			#endregion

			#region sd_font
			// sd_font has an after-set handler for composite types and a default from
			// SDFontDefaultResolver.
			m_AfterSetHandlersResolver.Add("sd_font", new CompositeTypeAfterSetValueHandler());
			m_CustomDefaultResolver.Add("sd_font", new SDFontDefaultResolver());
			m_BasicResolvers.Add("sd_font", new ApplicationBarsSDClassThemeStylesd_fontResolver());
			#endregion

			#region sd_font_family
			m_CustomVisibleResolver.Add("sd_font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_family", new ApplicationBarsSDClassThemeStylesd_font_familyResolver());
			#endregion

			#region sd_font_size
			// sd_font_size is checked by a length validity resolver and processed by a length
			// after-set handler. It also shares the ThemeStyleCanRename visibility resolver.
			m_CustomValidResolver.Add("sd_font_size", new SDLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("sd_font_size", new SDLengthPropertyAfterSetValueHandler());
			m_CustomVisibleResolver.Add("sd_font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_size", new ApplicationBarsSDClassThemeStylesd_font_sizeResolver());
			#endregion

			#region sd_font_weight
			m_CustomVisibleResolver.Add("sd_font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_weight", new ApplicationBarsSDClassThemeStylesd_font_weightResolver());
			#endregion

			#region sd_font_style
			m_CustomVisibleResolver.Add("sd_font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_style", new ApplicationBarsSDClassThemeStylesd_font_styleResolver());
			#endregion

			#region sd_font_category
			m_CustomVisibleResolver.Add("sd_font_category", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_category", new ApplicationBarsSDClassThemeStylesd_font_categoryResolver());
			#endregion

			#region application_bar_default_button_class
			m_BasicResolvers.Add("application_bar_default_button_class", new ApplicationBarsSDClassThemeStyleapplication_bar_default_button_classResolver());
			#endregion

			#region application_bar_back_button_class
			m_BasicResolvers.Add("application_bar_back_button_class", new ApplicationBarsSDClassThemeStyleapplication_bar_back_button_classResolver());
			#endregion

			#region application_bar_back_button_image
			m_BasicResolvers.Add("application_bar_back_button_image", new ApplicationBarsSDClassThemeStyleapplication_bar_back_button_imageResolver());
			#endregion

			#region application_bar_back_button_text
			m_BasicResolvers.Add("application_bar_back_button_text", new ApplicationBarsSDClassThemeStyleapplication_bar_back_button_textResolver());
			#endregion

			// The context resolver is set after all property tables are filled.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
