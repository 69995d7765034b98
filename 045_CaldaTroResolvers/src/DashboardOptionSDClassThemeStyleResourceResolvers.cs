/*
 * Supplies the editing behaviour for a theme style's properties and registers it by property name.
 * Each small resolver class answers GetDependencies, either naming other properties or returning
 * null. Some also provide a fixed default value or a fixed list of named choices. The factory
 * constructor fills keyed tables for basic, validity, visibility, default, read-only and after-set
 * behaviour, so callers look up everything about a property by its key. Several objects are
 * registered once and then reused under other keys by reading them back from the same table, so
 * those keys share one instance.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.DataConstants;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
	#region Resolvers of properties dependent on other properties

	/// <summary>
	/// Adds no logic beyond GetDependencies. In the factory, this property's length validation and
	/// after-set handling come from separate objects registered under the "sd_border_width" key.
	/// </summary>
	internal sealed class DashboardOptionSDClassThemeStylesd_border_widthResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			// Null rather than an empty array, so callers get no dependency list for this
			// property.
			return null;
		}

		#endregion
	}

	internal sealed class DashboardOptionSDClassThemeStylesd_border_radiusResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// The composite margin property: its dependencies are the four per-side properties, each of
	/// which has its own resolver below and is registered under the same name in the factory.
	/// </summary>
	internal sealed class DashboardOptionSDClassThemeStylesd_marginResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Static, so the array is built once and returned from every call. The four names must
		/// match the factory keys for the per-side resolvers, e.g. "sd_margin_top".
		/// </summary>
		private static string[] m_dependencies = new string[] { "sd_margin_top", "sd_margin_left", "sd_margin_bottom", "sd_margin_right" };

		#endregion
	}

	/// <summary>
	/// The per-side margin resolvers report no dependencies. In the factory, each side shares the
	/// length validator, the length after-set handler and the visibility resolver first registered
	/// for other keys.
	/// </summary>
	internal sealed class DashboardOptionSDClassThemeStylesd_margin_bottomResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class DashboardOptionSDClassThemeStylesd_margin_leftResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class DashboardOptionSDClassThemeStylesd_margin_rightResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class DashboardOptionSDClassThemeStylesd_margin_topResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Adds IDefaultResolver so the property gets a fixed named default.
	/// </summary>
	internal sealed class DashboardOptionSDClassThemeStylebackground_colorResolver : DashboardOptionSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// Ignores the property bag, so every bag gets the same default. Returning true reports
		/// that a default exists and that the out value holds it.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Dominant";
			return true;
		}

		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Follows the background_color pattern with "Accent" as the default. The other default
	/// resolvers below differ only in the string they set.
	/// </summary>
	internal sealed class DashboardOptionSDClassThemeStylehighlighted_background_colorResolver : DashboardOptionSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Accent";
			return true;
		}

		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// This resolver and the other null-dependency resolvers that follow add nothing beyond
	/// GetDependencies to what the shared base class provides.
	/// </summary>
	internal sealed class DashboardOptionSDClassThemeStylebackground_imageResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class DashboardOptionSDClassThemeStylesd_highlighted_imageResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class DashboardOptionSDClassThemeStyleThemeImageClassReferenceResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class DashboardOptionSDClassThemeStylecolorResolver : DashboardOptionSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Text";
			return true;
		}

		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DashboardOptionSDClassThemeStylehighlighted_colorResolver : DashboardOptionSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Accent Text";
			return true;
		}

		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Returns a one-element dependency array holding "sd_font". In the factory, this property is
	/// paired with SDFontDefaultResolver and with the after-set handler first registered for
	/// "sd_margin".
	/// </summary>
	internal sealed class DashboardOptionSDClassThemeStylesd_fontResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] { "sd_font" };

		#endregion
	}

	internal sealed class DashboardOptionSDClassThemeStylesd_font_familyResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class DashboardOptionSDClassThemeStylesd_font_sizeResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Adds IValuesResolver so the property offers a fixed list of choices. The list has three
	/// entries, with "normal" and "bold" after an entry built from two empty strings.
	/// </summary>
	internal sealed class DashboardOptionSDClassThemeStylesd_font_weightResolver : DashboardOptionSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Static table shared by all instances and returned unchanged by GetValues. Lookups in
		/// both directions go through this same array.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("", ""),
				new ValuesItem("normal", "normal"),
				new ValuesItem("bold", "bold")
			};

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Passes the table to the base GetValue helper, so a name such as "bold" is resolved
		/// against the three entries here.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		/// <summary>
		/// Reverse lookup through the base GetName helper over the same table.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// The result is false for every call, so non-exclusive values are never reported as
		/// supported for this property.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Same shape as the weight resolver, but the non-empty choices are "normal" and "italic".
	/// </summary>
	internal sealed class DashboardOptionSDClassThemeStylesd_font_styleResolver : DashboardOptionSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("", ""),
				new ValuesItem("normal", "normal"),
				new ValuesItem("italic", "italic")
			};

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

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

		#endregion
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class DashboardOptionSDClassThemeStylesd_font_categoryResolver : DashboardOptionSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Unlike the weight and style tables, the two strings in each entry differ in case. For
		/// example, the first argument is "headline" and the second is "Headline", so a lookup must
		/// use the spelling held in the matching position.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("", ""),
				new ValuesItem("headline", "Headline"),
				new ValuesItem("subheadline", "Subheadline"),
				new ValuesItem("body", "Body"),
				new ValuesItem("footnote", "Footnote"),
				new ValuesItem("caption1", "Caption1"),
				new ValuesItem("caption2", "Caption2")
			};

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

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

		#endregion
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// In the factory, this property gets only a basic resolver, with no validity, visibility or
	/// after-set entries.
	/// </summary>
	internal sealed class DashboardOptionSDClassThemeStylecustomCssPropertiesResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	#endregion

	#region Other resolvers that extend property resolver functionality

	/// <summary>
	/// Each construction creates new resolver objects and adds them to the tables inherited from
	/// the base class. The static arrays inside the resolver classes are still shared across
	/// factories.
	/// </summary>
	public sealed class DashboardOptionSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// The base constructor runs first, and the tables used below must be ready once it
		/// returns.
		/// </summary>
		public DashboardOptionSDClassThemeStylePropertyResolverFactory()
			: base()
		{
			m_BasicResolvers.Add("ThemeStyleName", new DashboardOptionSDClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new DashboardOptionSDClassThemeStyleThemeStyleDescriptionResolver());
			// This single IsDebugVisibleResolver instance is later reused as the visibility
			// resolver for ResponsiveRuleId, the four margin sides, and the font family, size,
			// weight, style and category keys.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new DashboardOptionSDClassThemeStyleThemeStyleCanRenameResolver());
			// Reads back the instance just stored under "ThemeStyleCanRename", so this line must
			// stay after that Add. Moving it earlier would make the lookup fail.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new DashboardOptionSDClassThemeStyleResponsiveRuleIdResolver());
			m_BasicResolvers.Add("ThemeTransformationReference", new DashboardOptionSDClassThemeStyleThemeTransformationReferenceResolver());
			m_BasicResolvers.Add("ThemeAnimated", new DashboardOptionSDClassThemeStyleThemeAnimatedResolver());
			m_BasicResolvers.Add("sd_border_style", new DashboardOptionSDClassThemeStylesd_border_styleResolver());
			m_BasicResolvers.Add("sd_border_color", new DashboardOptionSDClassThemeStylesd_border_colorResolver());
			// The length validator and after-set handler created here for "sd_border_width" are
			// the same objects reused for border radius, the four margin sides and font size.
			m_CustomValidResolver.Add("sd_border_width", new SDLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("sd_border_width", new SDLengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("sd_border_width", new DashboardOptionSDClassThemeStylesd_border_widthResolver());
			// Copies references rather than creating new objects, so any state in these two shared
			// instances is common to every key that reuses them.
			m_CustomValidResolver.Add("sd_border_radius", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_border_radius", m_AfterSetHandlersResolver["sd_border_width"]);
			m_BasicResolvers.Add("sd_border_radius", new DashboardOptionSDClassThemeStylesd_border_radiusResolver());
			// Margin gets its own default resolver and a CompositeTypeAfterSetValueHandler. The
			// same handler object is reused for "sd_font".
			m_CustomDefaultResolver.Add("sd_margin", new SDMultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("sd_margin", new CompositeTypeAfterSetValueHandler());
			m_BasicResolvers.Add("sd_margin", new DashboardOptionSDClassThemeStylesd_marginResolver());
			// Each margin side takes its validator, after-set handler and visibility resolver from
			// earlier keys, so the order of these registrations matters.
			m_CustomValidResolver.Add("sd_margin_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_bottom", new DashboardOptionSDClassThemeStylesd_margin_bottomResolver());
			m_CustomValidResolver.Add("sd_margin_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_left", new DashboardOptionSDClassThemeStylesd_margin_leftResolver());
			m_CustomValidResolver.Add("sd_margin_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_right", new DashboardOptionSDClassThemeStylesd_margin_rightResolver());
			m_CustomValidResolver.Add("sd_margin_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_top", new DashboardOptionSDClassThemeStylesd_margin_topResolver());
			m_BasicResolvers.Add("background_color", new DashboardOptionSDClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("highlighted_background_color", new DashboardOptionSDClassThemeStylehighlighted_background_colorResolver());
			m_BasicResolvers.Add("background_image", new DashboardOptionSDClassThemeStylebackground_imageResolver());
			m_BasicResolvers.Add("sd_highlighted_image", new DashboardOptionSDClassThemeStylesd_highlighted_imageResolver());
			m_BasicResolvers.Add("ThemeImageClassReference", new DashboardOptionSDClassThemeStyleThemeImageClassReferenceResolver());
			m_BasicResolvers.Add("color", new DashboardOptionSDClassThemeStylecolorResolver());
			m_BasicResolvers.Add("highlighted_color", new DashboardOptionSDClassThemeStylehighlighted_colorResolver());
			// Shares the composite after-set handler registered for "sd_margin", so that
			// registration must stay above this line.
			m_AfterSetHandlersResolver.Add("sd_font", m_AfterSetHandlersResolver["sd_margin"]);
			m_CustomDefaultResolver.Add("sd_font", new SDFontDefaultResolver());
			m_BasicResolvers.Add("sd_font", new DashboardOptionSDClassThemeStylesd_fontResolver());
			m_CustomVisibleResolver.Add("sd_font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_family", new DashboardOptionSDClassThemeStylesd_font_familyResolver());
			// Font size is validated and post-processed like the other length properties, unlike
			// the family, weight, style and category keys, which only get visibility and basic
			// resolvers.
			m_CustomValidResolver.Add("sd_font_size", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_font_size", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_size", new DashboardOptionSDClassThemeStylesd_font_sizeResolver());
			m_CustomVisibleResolver.Add("sd_font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_weight", new DashboardOptionSDClassThemeStylesd_font_weightResolver());
			m_CustomVisibleResolver.Add("sd_font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_style", new DashboardOptionSDClassThemeStylesd_font_styleResolver());
			m_CustomVisibleResolver.Add("sd_font_category", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_category", new DashboardOptionSDClassThemeStylesd_font_categoryResolver());
			m_BasicResolvers.Add("customCssProperties", new DashboardOptionSDClassThemeStylecustomCssPropertiesResolver());
			// The context resolver is set once, after all the property tables are filled.
			m_ContextResolver = new ContextResolverBase();
		}
	}

	#endregion
}
