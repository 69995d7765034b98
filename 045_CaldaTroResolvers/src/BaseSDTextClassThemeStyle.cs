/*
 * Sets up the property resolvers for a text-class theme style and the factory that registers them
 * by property name. The two value resolvers each expose a fixed static table of allowed entries
 * and convert between names and values through the inherited GetValue and GetName helpers. The
 * factory constructor fills the registries inherited from ResolverFactoryBase: basic, read-only,
 * after-set, default, visible and valid. Many keys reuse a resolver instance already registered
 * under another key by reading it back through the indexer. That key must therefore be added
 * earlier in the constructor.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for sd_font_style, offering a closed list of values. It reports no non-exclusive
	/// values and no dependencies.
	/// </summary>
	internal sealed class BaseSDTextClassThemeStylesd_font_styleResolver : BaseSDTextClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{

		/// <summary>
		/// The property bag is ignored, so every caller gets the same static array whatever the
		/// object's state.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Three entries, shared by all instances because the field is static. The first pair has
		/// both strings empty.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("", ""),
				new ValuesItem("normal", "normal"),
				new ValuesItem("italic", "italic"),
			};

		/// <summary>
		/// Looks the name up in this class's table through the base helper. Behaviour for a name
		/// not in the table is decided there.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		/// <summary>
		/// The reverse lookup over the same table, also delegated to the base helper.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Returns false, so callers are told non-exclusive values are not supported for this
		/// property.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		/// <summary>
		/// Returns null rather than an empty array, so callers must treat null as "no
		/// dependencies".
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Resolver for sd_font_category, built the same way as the style resolver but with its own
	/// table.
	/// </summary>
	internal sealed class BaseSDTextClassThemeStylesd_font_categoryResolver : BaseSDTextClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Seven entries, the first with empty strings. Unlike the style table, the two strings in
		/// each pair differ in capitalization (caption1 vs Caption1), so the two forms are not
		/// interchangeable.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("", ""),
				new ValuesItem("headline", "Headline"),
				new ValuesItem("subheadline", "Subheadline"),
				new ValuesItem("body", "Body"),
				new ValuesItem("footnote", "Footnote"),
				new ValuesItem("caption1", "Caption1"),
				new ValuesItem("caption2", "Caption2"),
			};

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Declares neither IValuesResolver nor IResolver, so it offers no value list. It adds only a
	/// null dependency list to the base class.
	/// </summary>
	internal sealed class BaseSDTextClassThemeStylecustomCssPropertiesResolver : BaseSDTextClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Maps each theme-style property name to the resolvers and handlers that govern it.
	/// </summary>
	public sealed class BaseSDTextClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{

		public BaseSDTextClassThemeStylePropertyResolverFactory()
		{
			// ThemeStyleName is the only key here given a read-only resolver, alongside its basic
			// resolver and an after-set handler.
			m_BasicResolvers.Add("ThemeStyleName", new BaseSDTextClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new BaseSDTextClassThemeStyleThemeStyleDescriptionResolver());
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new BaseSDTextClassThemeStyleThemeStyleCanRenameResolver());
			// Reuses the IsDebugVisibleResolver instance from ThemeStyleCanRename, so the two
			// properties share one visibility rule. This line depends on that registration coming
			// first.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new BaseSDTextClassThemeStyleResponsiveRuleIdResolver());
			m_BasicResolvers.Add("ThemeTransformationReference", new BaseSDTextClassThemeStyleThemeTransformationReferenceResolver());
			m_BasicResolvers.Add("ThemeAnimated", new BaseSDTextClassThemeStyleThemeAnimatedResolver());
			m_BasicResolvers.Add("sd_border_style", new BaseSDTextClassThemeStylesd_border_styleResolver());
			m_BasicResolvers.Add("sd_border_color", new BaseSDTextClassThemeStylesd_border_colorResolver());
			// This valid resolver and the after-set handler registered next are the shared
			// length-property pair. Border radius, the four margin sides and font size all read
			// them back from the sd_border_width keys.
			m_CustomValidResolver.Add("sd_border_width", new SDLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("sd_border_width", new SDLengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("sd_border_width", new BaseSDTextClassThemeStylesd_border_widthResolver());
			// Indexer lookups like this one fail if sd_border_width has not been added yet, so
			// reordering these lines can break construction.
			m_CustomValidResolver.Add("sd_border_radius", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_border_radius", m_AfterSetHandlersResolver["sd_border_width"]);
			m_BasicResolvers.Add("sd_border_radius", new BaseSDTextClassThemeStylesd_border_radiusResolver());
			// sd_margin gets its own default resolver and a CompositeTypeAfterSetValueHandler.
			// That handler instance is later reused for sd_font.
			m_CustomDefaultResolver.Add("sd_margin", new SDMultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("sd_margin", new CompositeTypeAfterSetValueHandler());
			m_BasicResolvers.Add("sd_margin", new BaseSDTextClassThemeStylesd_marginResolver());
			m_CustomValidResolver.Add("sd_margin_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			// Each margin side combines the shared length validation and after-set handler with
			// the same visibility resolver as ThemeStyleCanRename.
			m_CustomVisibleResolver.Add("sd_margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_bottom", new BaseSDTextClassThemeStylesd_margin_bottomResolver());
			m_CustomValidResolver.Add("sd_margin_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_left", new BaseSDTextClassThemeStylesd_margin_leftResolver());
			m_CustomValidResolver.Add("sd_margin_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_right", new BaseSDTextClassThemeStylesd_margin_rightResolver());
			m_CustomValidResolver.Add("sd_margin_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_top", new BaseSDTextClassThemeStylesd_margin_topResolver());
			// Colour and image properties from here on get only a basic resolver, with no
			// validation, visibility or after-set handling.
			m_BasicResolvers.Add("background_color", new BaseSDTextClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("highlighted_background_color", new BaseSDTextClassThemeStylehighlighted_background_colorResolver());
			m_BasicResolvers.Add("background_image", new BaseSDTextClassThemeStylebackground_imageResolver());
			m_BasicResolvers.Add("sd_highlighted_image", new BaseSDTextClassThemeStylesd_highlighted_imageResolver());
			m_BasicResolvers.Add("color", new BaseSDTextClassThemeStylecolorResolver());
			m_BasicResolvers.Add("highlighted_color", new BaseSDTextClassThemeStylehighlighted_colorResolver());
			// sd_font takes the composite handler registered for sd_margin, so sd_margin's
			// registration must stay above this line.
			m_AfterSetHandlersResolver.Add("sd_font", m_AfterSetHandlersResolver["sd_margin"]);
			m_CustomDefaultResolver.Add("sd_font", new SDFontDefaultResolver());
			m_BasicResolvers.Add("sd_font", new BaseSDTextClassThemeStylesd_fontResolver());
			// Every font sub-property shares the ThemeStyleCanRename visibility resolver. Only
			// sd_font_size also gets the shared length validation and after-set handler.
			m_CustomVisibleResolver.Add("sd_font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_family", new BaseSDTextClassThemeStylesd_font_familyResolver());
			m_CustomValidResolver.Add("sd_font_size", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_font_size", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_size", new BaseSDTextClassThemeStylesd_font_sizeResolver());
			m_CustomVisibleResolver.Add("sd_font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_weight", new BaseSDTextClassThemeStylesd_font_weightResolver());
			m_CustomVisibleResolver.Add("sd_font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_style", new BaseSDTextClassThemeStylesd_font_styleResolver());
			m_CustomVisibleResolver.Add("sd_font_category", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_category", new BaseSDTextClassThemeStylesd_font_categoryResolver());
			m_BasicResolvers.Add("customCssProperties", new BaseSDTextClassThemeStylecustomCssPropertiesResolver());
			// Set after all registrations, as a plain ContextResolverBase.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
