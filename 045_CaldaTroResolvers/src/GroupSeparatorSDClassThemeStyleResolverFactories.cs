/*
 * Defines one resolver class per theme-style property of a group separator, plus a public factory
 * that registers those resolvers and their helper resolvers under property-name keys. Each
 * resolver reports its dependencies through GetDependencies, and those with a fixed choice list
 * keep a static ValuesItem array that the base class's GetValue and GetName search. The factory
 * constructor fills several keyed collections (basic, valid, visible, default, read-only and
 * after-set handlers) and reuses single helper instances across many keys by reading them back
 * with the indexer. Because of that reuse, a key must be registered before any later line reads it
 * back.
 */
using System.Collections.Generic;
using System.Drawing;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Offers a fixed list of border styles: an entry with an empty name and empty value, then five
	/// styles whose names and values are the same strings, so looking a name up as a value gives
	/// the same text back.
	/// </summary>
	internal sealed class GroupSeparatorSDClassThemeStylesd_border_styleResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The array is static, so every instance of this resolver shares the same list.
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("dotted", "dotted"),
			new ValuesItem("dashed", "dashed"),
			new ValuesItem("solid", "solid"),
			new ValuesItem("double", "double"),
		};

		#region IValuesResolver Members

		/// <summary>
		/// The property bag is ignored; every call returns the same shared static array itself, not
		/// a copy, so callers must not modify it.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// The lookup is done by the base-class helper over m_values, so its handling of names that
		/// are not in the list comes from that helper.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Returning false means this property takes one entry from the list rather than a
		/// combination of entries.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion
		#region IResolver Members

		/// <summary>
		/// Null means this property lists no dependencies, unlike the composite sd_font and
		/// sd_padding resolvers, which return arrays.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
	/// <summary>
	/// Supplies a default for the border color and has no choice list.
	/// </summary>
	internal sealed class GroupSeparatorSDClassThemeStylesd_border_colorResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the string "Accent", not a Color; the true return tells the caller
			// that a default was supplied.
			value = "Accent";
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
	/// Adds nothing beyond the base class; the factory attaches length validation and an after-set
	/// handler to sd_border_width.
	/// </summary>
	internal sealed class GroupSeparatorSDClassThemeStylesd_border_widthResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
	/// <summary>
	/// Same shape as the width resolver; the factory gives sd_border_radius the same validator and
	/// handler instances as sd_border_width.
	/// </summary>
	internal sealed class GroupSeparatorSDClassThemeStylesd_border_radiusResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	#region Font
	/// <summary>
	/// Resolver for the composite font property; the factory pairs it with a composite after-set
	/// handler and SDFontDefaultResolver.
	/// </summary>
	internal sealed class GroupSeparatorSDClassThemeStylesd_fontResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		/// <summary>
		/// The only dependency listed is the property's own name, "sd_font".
		/// </summary>
		static string[] m_dependencies = new string[]
		{
			"sd_font"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	internal sealed class GroupSeparatorSDClassThemeStylesd_font_familyResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
	internal sealed class GroupSeparatorSDClassThemeStylesd_font_sizeResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
	/// <summary>
	/// Names and values are identical, so "bold" resolves to "bold"; the empty entry comes first,
	/// as in the border style list.
	/// </summary>
	internal sealed class GroupSeparatorSDClassThemeStylesd_font_weightResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("bold", "bold"),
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
	/// Same pattern as the font weight list, with "italic" in place of "bold".
	/// </summary>
	internal sealed class GroupSeparatorSDClassThemeStylesd_font_styleResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("italic", "italic"),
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
	/// Unlike the other lists, names and values differ in case: for example the name "caption1" is
	/// paired with the value "Caption1", so converting between name and value maps between the two
	/// spellings.
	/// </summary>
	internal sealed class GroupSeparatorSDClassThemeStylesd_font_categoryResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),
			new ValuesItem("headline", "Headline"),
			new ValuesItem("subheadline", "Subheadline"),
			new ValuesItem("body", "Body"),
			new ValuesItem("footnote", "Footnote"),
			new ValuesItem("caption1", "Caption1"),
			new ValuesItem("caption2", "Caption2"),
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

	#endregion
	/// <summary>
	/// Text color resolver with no choice list; the factory registers it as a basic resolver only.
	/// </summary>
	internal sealed class GroupSeparatorSDClassThemeStylecolorResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	#region Padding
	/// <summary>
	/// Resolver for the composite padding property; the factory gives it the same after-set handler
	/// instance as sd_font and a padding-specific default resolver.
	/// </summary>
	internal sealed class GroupSeparatorSDClassThemeStylesd_paddingResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		/// <summary>
		/// Lists the property itself and its four side properties.
		/// </summary>
		static string[] m_dependencies = new string[]
		{
			"sd_padding",
			"sd_padding_top",
			"sd_padding_left",
			"sd_padding_right",
			"sd_padding_bottom"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	/// <summary>
	/// Each padding side resolver is a plain base-class resolver; the factory gives all four sides
	/// the shared length validator, length after-set handler and visibility resolver.
	/// </summary>
	internal sealed class GroupSeparatorSDClassThemeStylesd_padding_bottomResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
	internal sealed class GroupSeparatorSDClassThemeStylesd_padding_leftResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
	internal sealed class GroupSeparatorSDClassThemeStylesd_padding_rightResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
	internal sealed class GroupSeparatorSDClassThemeStylesd_padding_topResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
	#endregion
	/// <summary>
	/// Builds the property-name-to-resolver map for the theme style; each resolver instance is
	/// created once per factory, and helper instances are shared between keys.
	/// </summary>
	public sealed class GroupSeparatorSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		public GroupSeparatorSDClassThemeStylePropertyResolverFactory()
		{
			// ThemeStyleName gets a basic resolver, a read-only resolver and an after-set handler,
			// all under the same key.
			m_BasicResolvers.Add("ThemeStyleName", new GroupSeparatorSDClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new GroupSeparatorSDClassThemeStyleThemeStyleDescriptionResolver());
			// This IsDebugVisibleResolver instance is created once here and later read back for
			// ResponsiveRuleId, every font sub-property except sd_font, and all four padding
			// sides, so this line must stay ahead of those reads.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new GroupSeparatorSDClassThemeStyleThemeStyleCanRenameResolver());
			// Reuses the instance registered above instead of creating a new one.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new GroupSeparatorSDClassThemeStyleResponsiveRuleIdResolver());
			m_BasicResolvers.Add("background_color", new GroupSeparatorSDClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("background_image", new GroupSeparatorSDClassThemeStylebackground_imageResolver());

			m_BasicResolvers.Add("sd_border_style", new GroupSeparatorSDClassThemeStylesd_border_styleResolver());
			m_BasicResolvers.Add("sd_border_color", new GroupSeparatorSDClassThemeStylesd_border_colorResolver());
			// This SDLengthPropertyValidResolver and the handler below are the single instances
			// shared by border width, border radius, font size and the four padding sides.
			m_CustomValidResolver.Add("sd_border_width", new SDLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("sd_border_width", new SDLengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("sd_border_width", new GroupSeparatorSDClassThemeStylesd_border_widthResolver());
			// Reading back by key depends on sd_border_width being registered just above.
			m_CustomValidResolver.Add("sd_border_radius", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_border_radius", m_AfterSetHandlersResolver["sd_border_width"]);
			m_BasicResolvers.Add("sd_border_radius", new GroupSeparatorSDClassThemeStylesd_border_radiusResolver());

			// This composite handler instance is reused for sd_padding further down.
			m_AfterSetHandlersResolver.Add("sd_font", new CompositeTypeAfterSetValueHandler());
			m_CustomDefaultResolver.Add("sd_font", new SDFontDefaultResolver());
			m_BasicResolvers.Add("sd_font", new GroupSeparatorSDClassThemeStylesd_fontResolver());
			// The family sub-property gets only the shared visibility resolver, not the length
			// validator.
			m_CustomVisibleResolver.Add("sd_font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_family", new GroupSeparatorSDClassThemeStylesd_font_familyResolver());
			// Font size is the only font sub-property validated as a length.
			m_CustomValidResolver.Add("sd_font_size", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_font_size", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_size", new GroupSeparatorSDClassThemeStylesd_font_sizeResolver());
			m_CustomVisibleResolver.Add("sd_font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_weight", new GroupSeparatorSDClassThemeStylesd_font_weightResolver());
			m_CustomVisibleResolver.Add("sd_font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_style", new GroupSeparatorSDClassThemeStylesd_font_styleResolver());
			m_CustomVisibleResolver.Add("sd_font_category", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_category", new GroupSeparatorSDClassThemeStylesd_font_categoryResolver());
			m_BasicResolvers.Add("color", new GroupSeparatorSDClassThemeStylecolorResolver());

			// Reuses the composite after-set handler registered for sd_font, so sd_font must stay
			// registered before this line.
			m_AfterSetHandlersResolver.Add("sd_padding", m_AfterSetHandlersResolver["sd_font"]);
			m_CustomDefaultResolver.Add("sd_padding", new SDMultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("sd_padding", new GroupSeparatorSDClassThemeStylesd_paddingResolver());
			// Each padding side gets three shared helper instances followed by its own basic
			// resolver; the same four-line pattern repeats for bottom, left, right and top.
			m_CustomValidResolver.Add("sd_padding_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_bottom", new GroupSeparatorSDClassThemeStylesd_padding_bottomResolver());
			m_CustomValidResolver.Add("sd_padding_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_left", new GroupSeparatorSDClassThemeStylesd_padding_leftResolver());
			m_CustomValidResolver.Add("sd_padding_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_right", new GroupSeparatorSDClassThemeStylesd_padding_rightResolver());
			m_CustomValidResolver.Add("sd_padding_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_top", new GroupSeparatorSDClassThemeStylesd_padding_topResolver());

			// Sets the context resolver to a plain ContextResolverBase after all property keys are
			// registered.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
