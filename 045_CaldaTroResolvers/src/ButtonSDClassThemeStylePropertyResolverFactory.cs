/*
 * Defines the property resolvers for a button theme style and a factory that maps each property
 * name to them. Each small resolver class answers a few questions for one property: its default
 * value, its allowed values, whether a value is valid, and which other properties it lists as
 * dependencies. The factory constructor creates these resolvers and registers each one under its
 * property name in maps it inherits from ResolverFactoryBase. Shared behaviour, such as length
 * validation, debug-only visibility and composite after-set handling, is registered once and then
 * reused across many properties. Every resolver here also inherits one lazily created resource
 * manager from the common base class.
 */
using System.Resources;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Common base for the button theme style resolvers. It gives them one resource manager for the
	/// "CaldaTro.Resolvers.Resources" resources.
	/// </summary>
	internal class ButtonSDClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Because the field is static and declared in the base class, it is a single field shared
		/// by every derived resolver type, not one per subclass.
		/// </summary>
		static ResourceManager m_ResourceManager;
		/// <summary>
		/// Creates the manager on the first call and returns the same instance on every later call.
		/// It uses the assembly of the runtime type that made that first call, which is this
		/// assembly for every resolver in this file.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			return m_ResourceManager;
		}
	}

	/// <summary>
	/// Resolver for the theme style name: it rejects missing or empty names and lists the rename
	/// flag as its dependency.
	/// </summary>
	internal sealed class ButtonSDClassThemeStyleThemeStyleNameResolver : ButtonSDClassThemeStyleResourceResolverBase, IValidResolver
	{
		/// <summary>
		/// A value is invalid if the base comparison finds it equal to null, or if the typed
		/// comparison finds it equal to the empty string. For example, "" fails the second check
		/// and returns false, while "Primary" passes both checks and returns true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0)
				return false;
			if (TypedCompare(propertyBag, value, string.Empty) == 0)
				return false;
			return true;
		}

		/// <summary>
		/// A single static array is returned on every call, so callers receive the same array
		/// instance each time.
		/// </summary>
		static string[] m_dependencies = new string[] {"ThemeStyleCanRename"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Has no default of its own; the factory registers ObjectDescriptionResolver as the custom
	/// default for this property, and it lists the name as its dependency.
	/// </summary>
	internal sealed class ButtonSDClassThemeStyleThemeStyleDescriptionResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		static string[] m_dependencies = new string[] {"ThemeStyleName"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class ButtonSDClassThemeStyleThemeStyleCanRenameResolver : ButtonSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		/// <summary>
		/// Returning true together with the out value reports that a default exists; here renaming
		/// is allowed unless the value is changed.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		/// <summary>
		/// Returns null rather than an empty array to list no dependencies; the other resolvers in
		/// this file that have none follow the same convention.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStyleResponsiveRuleIdResolver : ButtonSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default rule id is the empty string, not null.
			value = string.Empty;
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStyleThemeTransformationReferenceResolver : ButtonSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the literal text "(none)", not null or an empty value.
			value = "(none)";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStyleThemeAnimatedResolver : ButtonSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Animation is off by default.
			value = false;
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Offers a fixed list of border styles instead of a default value, so the property is chosen
	/// from that list.
	/// </summary>
	internal sealed class ButtonSDClassThemeStylesd_border_styleResolver : ButtonSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The first item pairs an empty name with string.Empty, so "no style" is a selectable
		/// entry alongside the five named styles.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("", string.Empty), 
			new ValuesItem( "none", "none"),
			new ValuesItem( "dotted", "dotted"),
			new ValuesItem( "dashed", "dashed"),
			new ValuesItem( "solid", "solid"),
			new ValuesItem( "double", "double")
		};
		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Lookup is delegated to the base class against this class's own static list; the result
		/// for a name that is not in the list depends on the base GetValue.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		/// <summary>
		/// Reports false, so this list does not support non-exclusive values.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylesd_border_colorResolver : ButtonSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the theme colour name "Accent" as a string, not a concrete colour
			// value.
			value = "Accent";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Width has no default or value list here; its validation and after-set handling are
	/// registered separately in the factory.
	/// </summary>
	internal sealed class ButtonSDClassThemeStylesd_border_widthResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylesd_border_radiusResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylesd_marginResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// The composite margin lists its four side properties as dependencies, in the order top,
		/// left, bottom, right.
		/// </summary>
		static string[] m_dependencies = new string[] {"sd_margin_top", "sd_margin_left", "sd_margin_bottom", "sd_margin_right"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Side resolver with no dependencies; the factory adds length validation, the length after-set
	/// handler and debug-only visibility for it.
	/// </summary>
	internal sealed class ButtonSDClassThemeStylesd_margin_bottomResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylesd_margin_leftResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylesd_margin_rightResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylesd_margin_topResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylebackground_colorResolver : ButtonSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Background defaults to the "Dominant" theme colour name.
			value = "Dominant";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylehighlighted_background_colorResolver : ButtonSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// When highlighted, the background defaults to "Accent", the same name used for the
			// border colour default.
			value = "Accent";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Image properties have no default, no value list and no custom resolvers registered in the
	/// factory.
	/// </summary>
	internal sealed class ButtonSDClassThemeStylebackground_imageResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylesd_highlighted_imageResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylecolorResolver : ButtonSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Text colour defaults to the "Text" theme colour name; the highlighted text colour
			// below uses "Accent Text".
			value = "Text";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylehighlighted_colorResolver : ButtonSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Accent Text";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylesd_fontResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// The only listed dependency is the name "sd_font", the same name this resolver is
		/// registered under in the factory.
		/// </summary>
		static string[] m_dependencies = new string[] {"sd_font"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Family and size have no value list here; in the factory, size gets length validation, and
	/// both get debug-only visibility.
	/// </summary>
	internal sealed class ButtonSDClassThemeStylesd_font_familyResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylesd_font_sizeResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylesd_font_weightResolver : ButtonSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Weight is limited to an empty entry, "normal" and "bold".
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("", string.Empty), 
			new ValuesItem( "normal", "normal"),
			new ValuesItem( "bold", "bold")
		};
		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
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

	internal sealed class ButtonSDClassThemeStylesd_font_styleResolver : ButtonSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Style is limited to an empty entry, "normal" and "italic".
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("", string.Empty), 
			new ValuesItem( "normal", "normal"),
			new ValuesItem( "italic", "italic")
		};
		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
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

	internal sealed class ButtonSDClassThemeStylesd_font_categoryResolver : ButtonSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Unlike the other lists here, the two strings in each item differ in letter case (for
		/// example "headline" and "Headline"), so names and values cannot be used in place of each
		/// other. The empty entry here uses "" rather than string.Empty; both are the same empty
		/// string.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]{ 
			new ValuesItem("", ""), 
			new ValuesItem("headline", "Headline"),
			new ValuesItem("subheadline", "Subheadline"),
			new ValuesItem("body", "Body"),
			new ValuesItem("footnote", "Footnote"),
			new ValuesItem("caption1", "Caption1"),
			new ValuesItem("caption2", "Caption2")
		};
		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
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

	internal sealed class ButtonSDClassThemeStylesd_paddingResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Unlike the margin list, this one also includes "sd_padding" itself, before its four
		/// sides in the order top, left, right, bottom.
		/// </summary>
		static string[] m_dependencies = new string[] {"sd_padding", "sd_padding_top", "sd_padding_left", "sd_padding_right", "sd_padding_bottom"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class ButtonSDClassThemeStylesd_padding_bottomResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylesd_padding_leftResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylesd_padding_rightResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ButtonSDClassThemeStylesd_padding_topResolver : ButtonSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	/// <summary>
	/// Builds the map from property names to resolvers for a button theme style; the base class
	/// holds the maps.
	/// </summary>
	public sealed class ButtonSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// All registration happens here, so the maps are complete once construction finishes.
		/// Several properties read an earlier entry back through the indexer to reuse the same
		/// instance, so a key must be registered before any line that reads it.
		/// </summary>
		public ButtonSDClassThemeStylePropertyResolverFactory()
		{
			// The name has three parts: the basic resolver for validity and dependencies, a custom
			// read-only resolver, and a handler that runs after the value is set.
			m_BasicResolvers.Add("ThemeStyleName", new ButtonSDClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());

			// A custom default resolver provides the description default, since the basic resolver
			// supplies none.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new ButtonSDClassThemeStyleThemeStyleDescriptionResolver());

			// This IsDebugVisibleResolver instance becomes the shared visibility rule for every
			// property below that reads it back under the "ThemeStyleCanRename" key.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new ButtonSDClassThemeStyleThemeStyleCanRenameResolver());

			// Reuses the visibility instance registered just above instead of creating a new one,
			// which is why this line must come after it.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new ButtonSDClassThemeStyleResponsiveRuleIdResolver());

			m_BasicResolvers.Add("ThemeTransformationReference", new ButtonSDClassThemeStyleThemeTransformationReferenceResolver());

			m_BasicResolvers.Add("ThemeAnimated", new ButtonSDClassThemeStyleThemeAnimatedResolver());

			m_BasicResolvers.Add("sd_border_style", new ButtonSDClassThemeStylesd_border_styleResolver());

			m_BasicResolvers.Add("sd_border_color", new ButtonSDClassThemeStylesd_border_colorResolver());

			// Width registers the one length validator and the one length after-set handler.
			// Radius, the margin sides, font size and the padding sides all reuse these two
			// instances.
			m_CustomValidResolver.Add("sd_border_width", new SDLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("sd_border_width", new SDLengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("sd_border_width", new ButtonSDClassThemeStylesd_border_widthResolver());

			// The radius reads both entries back from the width keys, so width must stay
			// registered first.
			m_CustomValidResolver.Add("sd_border_radius", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_border_radius", m_AfterSetHandlersResolver["sd_border_width"]);
			m_BasicResolvers.Add("sd_border_radius", new ButtonSDClassThemeStylesd_border_radiusResolver());

			// The margin is a composite: a custom default resolver for the whole value and a
			// CompositeTypeAfterSetValueHandler. The font and padding composites later reuse that
			// same handler.
			m_CustomDefaultResolver.Add("sd_margin", new SDMultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("sd_margin", new CompositeTypeAfterSetValueHandler());
			m_BasicResolvers.Add("sd_margin", new ButtonSDClassThemeStylesd_marginResolver());

			// Each side gets the shared length validator, the shared length after-set handler and
			// the shared debug-only visibility rule. The bottom, left, right and top blocks below
			// repeat this pattern.
			m_CustomValidResolver.Add("sd_margin_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_bottom", new ButtonSDClassThemeStylesd_margin_bottomResolver());

			m_CustomValidResolver.Add("sd_margin_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_left", new ButtonSDClassThemeStylesd_margin_leftResolver());

			m_CustomValidResolver.Add("sd_margin_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_right", new ButtonSDClassThemeStylesd_margin_rightResolver());

			m_CustomValidResolver.Add("sd_margin_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_top", new ButtonSDClassThemeStylesd_margin_topResolver());

			// The colour and image properties register only basic resolvers; their defaults, where
			// they exist, come from those classes.
			m_BasicResolvers.Add("background_color", new ButtonSDClassThemeStylebackground_colorResolver());

			m_BasicResolvers.Add("highlighted_background_color", new ButtonSDClassThemeStylehighlighted_background_colorResolver());

			m_BasicResolvers.Add("background_image", new ButtonSDClassThemeStylebackground_imageResolver());

			m_BasicResolvers.Add("sd_highlighted_image", new ButtonSDClassThemeStylesd_highlighted_imageResolver());

			m_BasicResolvers.Add("color", new ButtonSDClassThemeStylecolorResolver());

			m_BasicResolvers.Add("highlighted_color", new ButtonSDClassThemeStylehighlighted_colorResolver());

			// The font reuses the composite after-set handler from the margin and has its own
			// custom default resolver.
			m_AfterSetHandlersResolver.Add("sd_font", m_AfterSetHandlersResolver["sd_margin"]);
			m_CustomDefaultResolver.Add("sd_font", new SDFontDefaultResolver());
			m_BasicResolvers.Add("sd_font", new ButtonSDClassThemeStylesd_fontResolver());

			// The font sub-properties are all hidden behind the shared debug-only visibility rule;
			// only size also gets length validation.
			m_CustomVisibleResolver.Add("sd_font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_family", new ButtonSDClassThemeStylesd_font_familyResolver());

			m_CustomValidResolver.Add("sd_font_size", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_font_size", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_size", new ButtonSDClassThemeStylesd_font_sizeResolver());

			m_CustomVisibleResolver.Add("sd_font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_weight", new ButtonSDClassThemeStylesd_font_weightResolver());

			m_CustomVisibleResolver.Add("sd_font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_style", new ButtonSDClassThemeStylesd_font_styleResolver());

			m_CustomVisibleResolver.Add("sd_font_category", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_category", new ButtonSDClassThemeStylesd_font_categoryResolver());

			// Padding follows the same composite pattern as the margin, with its own default
			// resolver and the shared composite handler.
			m_AfterSetHandlersResolver.Add("sd_padding", m_AfterSetHandlersResolver["sd_margin"]);
			m_CustomDefaultResolver.Add("sd_padding", new SDMultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("sd_padding", new ButtonSDClassThemeStylesd_paddingResolver());

			// Each padding side repeats the margin-side registration with the same three shared
			// instances.
			m_CustomValidResolver.Add("sd_padding_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_bottom", new ButtonSDClassThemeStylesd_padding_bottomResolver());

			m_CustomValidResolver.Add("sd_padding_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_left", new ButtonSDClassThemeStylesd_padding_leftResolver());

			m_CustomValidResolver.Add("sd_padding_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_right", new ButtonSDClassThemeStylesd_padding_rightResolver());

			m_CustomValidResolver.Add("sd_padding_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_top", new ButtonSDClassThemeStylesd_padding_topResolver());

			// The context resolver is set last, after every property entry has been registered.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
