/*
 * Supplies the property resolvers for an image class theme style. The factory maps each property
 * name to a basic resolver object and, for some names, to extra validity, visibility, read-only,
 * default or after-set handlers. The resolver classes here provide fixed defaults, checks on the
 * style name, and static lists of the property names each one depends on. All of them inherit one
 * lazily built resource manager from a common base. The factory constructor fills the base class's
 * tables in a set order, because several entries reuse handler instances read back from entries
 * added earlier.
 */
using System;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Common base for every resolver in this file; on top of ResolverBase it adds access to the
	/// resolver resource table through IResourceManagerResolver.
	/// </summary>
	internal class ImageSDClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static and declared on the base, so one instance is shared by every derived resolver
		/// class rather than one per type.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
		/// <summary>
		/// Creates the manager on the first call and hands back the stored instance on every later
		/// call. base.GetType() gives the caller's runtime type, so the assembly used is that of
		/// whichever subclass calls first.
		/// </summary>
		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// Only the first call reaches this line; the resource base name is looked up in
				// the caller's assembly.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
	/// <summary>
	/// Validates the theme style name and declares ThemeStyleCanRename as the one property it
	/// depends on.
	/// </summary>
	internal sealed class ImageSDClassThemeStyleThemeStyleNameResolver : ImageSDClassThemeStyleResourceResolverBase, IValidResolver
	{
		static private string[] m_dependencies = new String[]{ "ThemeStyleCanRename" } ;
		/// <summary>
		/// Runs two checks in order and fails on the first match: a value the base comparison finds
		/// equal to null, then a value the typed comparison finds equal to the empty string. For
		/// example, "Primary" passes both checks and "" fails the second.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (base.Compare(propertyBag, value, null) == 0)
			{
				// Value can't be null
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "") == 0)
			{
				// Value can't be empty
				return false;
			}
			// Reached only when neither comparison matched, so any non-null, non-empty value is
			// accepted.
			return true;
		}
		/// <summary>
		/// Returns the same static array on every call, so all callers share one instance.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Declares only a dependency on ThemeStyleName; the factory pairs this property with
	/// ObjectDescriptionResolver as its custom default.
	/// </summary>
	internal sealed class ImageSDClassThemeStyleThemeStyleDescriptionResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		static private string[] m_dependencies = new String[]{ "ThemeStyleName" } ;
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Default-only resolver: GetDefaultValue always returns true with a fixed value, and
	/// GetDependencies returns null because no dependencies are listed. The other IDefaultResolver
	/// classes below follow the same pattern.
	/// </summary>
	internal sealed class ImageSDClassThemeStyleThemeStyleCanRenameResolver : ImageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a boxed bool true, so renaming is allowed unless a value is set.
			value = true;
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// The default is an empty string rather than a null reference.
	/// </summary>
	internal sealed class ImageSDClassThemeStyleResponsiveRuleIdResolver : ImageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStyleThemeTransformationReferenceResolver : ImageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the literal text "(none)", a string rather than a null reference.
			value = "(none)";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStyleThemeAnimatedResolver : ImageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a boxed bool false.
			value = false;
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_border_colorResolver : ImageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the string "Accent", the same as highlighted_background_color.
			value = "Accent";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Resolvers like this one give no default and no value list; they only report null
	/// dependencies. Checks and after-set behaviour for these size properties come from the
	/// handlers the factory registers.
	/// </summary>
	internal sealed class ImageSDClassThemeStylesd_border_widthResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_border_radiusResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_marginResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// The four side properties that this combined margin depends on, in top, left, bottom,
		/// right order.
		/// </summary>
		static private string[] m_dependencies = new String[]{ "sd_margin_top", "sd_margin_left", "sd_margin_bottom", "sd_margin_right" } ;
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_margin_bottomResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_margin_leftResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_margin_rightResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_margin_topResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylebackground_colorResolver : ImageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the string "Dominant".
			value = "Dominant";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylehighlighted_background_colorResolver : ImageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Accent";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_heightResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_widthResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStyleThemeLabelClassReferenceResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStyleSDThemeLabelWidthResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_placeholder_imageResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_image_loading_indicatorResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_paddingResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Lists sd_padding itself followed by the four sides in top, left, right, bottom order,
		/// which differs from the side order used for margin.
		/// </summary>
		static private string[] m_dependencies = new String[]{ "sd_padding", "sd_padding_top", "sd_padding_left", "sd_padding_right", "sd_padding_bottom" } ;
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_padding_bottomResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_padding_leftResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_padding_rightResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylesd_padding_topResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStylecustomCssPropertiesResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStyleSDStartDraggingClassReferenceResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStyleSDAccetpDragClassReferenceResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStyleSDNoAccetpDragClassReferenceResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStyleSDDragOverClassReferenceResolver : ImageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStyleSDMotionEffectMaxHorizontalOffsetResolver : ImageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default 0 is a boxed int, so a consumer that needs another numeric type must
			// convert it.
			value = 0;
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ImageSDClassThemeStyleSDMotionEffectMaxVerticalOffsetResolver : ImageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Public entry point whose only member is the constructor; the constructor fills the protected
	/// resolver tables it inherits from ResolverFactoryBase.
	/// </summary>
	public sealed class ImageSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Each property receives one basic resolver, and some also receive custom entries. Where
		/// an entry reuses an existing handler, it reads that handler back by key, so the read must
		/// stay after the Add it depends on. Reordering these lines would make the lookup run
		/// before the key exists.
		/// </summary>
		public ImageSDClassThemeStylePropertyResolverFactory()
		{
			m_BasicResolvers.Add("ThemeStyleName", new ImageSDClassThemeStyleThemeStyleNameResolver());
			// The name property is the only one here with read-only and after-set handlers in
			// addition to its basic resolver.
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new ImageSDClassThemeStyleThemeStyleDescriptionResolver());
			// This visibility resolver instance is reused further down for ResponsiveRuleId and
			// for every margin and padding side.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new ImageSDClassThemeStyleThemeStyleCanRenameResolver());
			// Takes the instance registered for ThemeStyleCanRename instead of creating a new one.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new ImageSDClassThemeStyleResponsiveRuleIdResolver());
			m_BasicResolvers.Add("ThemeTransformationReference", new ImageSDClassThemeStyleThemeTransformationReferenceResolver());
			m_BasicResolvers.Add("ThemeAnimated", new ImageSDClassThemeStyleThemeAnimatedResolver());
			// This resolver class is defined in its own file and supplies a fixed list of border
			// styles.
			m_BasicResolvers.Add("sd_border_style", new ImageSDClassThemeStylesd_border_styleResolver());
			m_BasicResolvers.Add("sd_border_color", new ImageSDClassThemeStylesd_border_colorResolver());
			// The length validator and after-set handler created for sd_border_width are shared by
			// border radius, every margin and padding side, height, width and SDThemeLabelWidth.
			m_CustomValidResolver.Add("sd_border_width", new SDLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("sd_border_width", new SDLengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("sd_border_width", new ImageSDClassThemeStylesd_border_widthResolver());
			m_CustomValidResolver.Add("sd_border_radius", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_border_radius", m_AfterSetHandlersResolver["sd_border_width"]);
			m_BasicResolvers.Add("sd_border_radius", new ImageSDClassThemeStylesd_border_radiusResolver());
			// Margin combines a custom default from SDMultipleMarginDefaultResolver with a
			// composite after-set handler; padding later reuses that same handler instance.
			m_CustomDefaultResolver.Add("sd_margin", new SDMultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("sd_margin", new CompositeTypeAfterSetValueHandler());
			m_BasicResolvers.Add("sd_margin", new ImageSDClassThemeStylesd_marginResolver());
			// From here on, each margin side shares the length handlers and the debug visibility
			// resolver registered above.
			m_CustomValidResolver.Add("sd_margin_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_bottom", new ImageSDClassThemeStylesd_margin_bottomResolver());
			m_CustomValidResolver.Add("sd_margin_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_left", new ImageSDClassThemeStylesd_margin_leftResolver());
			m_CustomValidResolver.Add("sd_margin_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_right", new ImageSDClassThemeStylesd_margin_rightResolver());
			m_CustomValidResolver.Add("sd_margin_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_top", new ImageSDClassThemeStylesd_margin_topResolver());
			m_BasicResolvers.Add("background_color", new ImageSDClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("highlighted_background_color", new ImageSDClassThemeStylehighlighted_background_colorResolver());
			m_CustomValidResolver.Add("sd_height", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_height", m_AfterSetHandlersResolver["sd_border_width"]);
			m_BasicResolvers.Add("sd_height", new ImageSDClassThemeStylesd_heightResolver());
			m_CustomValidResolver.Add("sd_width", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_width", m_AfterSetHandlersResolver["sd_border_width"]);
			m_BasicResolvers.Add("sd_width", new ImageSDClassThemeStylesd_widthResolver());
			// A fixed list resolver defined in its own file, with content mode choices paired with
			// display text.
			m_BasicResolvers.Add("sd_content_mode", new ImageSDClassThemeStylesd_content_modeResolver());
			m_BasicResolvers.Add("ThemeLabelClassReference", new ImageSDClassThemeStyleThemeLabelClassReferenceResolver());
			m_CustomValidResolver.Add("SDThemeLabelWidth", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("SDThemeLabelWidth", m_AfterSetHandlersResolver["sd_border_width"]);
			m_BasicResolvers.Add("SDThemeLabelWidth", new ImageSDClassThemeStyleSDThemeLabelWidthResolver());
			m_BasicResolvers.Add("SDThemeLabelHorizontalAlignment", new ImageSDClassThemeStyleSDThemeLabelHorizontalAlignmentResolver());
			m_BasicResolvers.Add("SDThemeLabelVerticalAlignment", new ImageSDClassThemeStyleSDThemeLabelVerticalAlignmentResolver());
			m_BasicResolvers.Add("sd_placeholder_image", new ImageSDClassThemeStylesd_placeholder_imageResolver());
			m_BasicResolvers.Add("sd_image_loading_indicator", new ImageSDClassThemeStylesd_image_loading_indicatorResolver());
			// Reuses the composite handler stored under sd_margin, so the margin entries must
			// already be registered when this line runs.
			m_AfterSetHandlersResolver.Add("sd_padding", m_AfterSetHandlersResolver["sd_margin"]);
			m_CustomDefaultResolver.Add("sd_padding", new SDMultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("sd_padding", new ImageSDClassThemeStylesd_paddingResolver());
			m_CustomValidResolver.Add("sd_padding_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_bottom", new ImageSDClassThemeStylesd_padding_bottomResolver());
			m_CustomValidResolver.Add("sd_padding_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_left", new ImageSDClassThemeStylesd_padding_leftResolver());
			m_CustomValidResolver.Add("sd_padding_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_right", new ImageSDClassThemeStylesd_padding_rightResolver());
			m_CustomValidResolver.Add("sd_padding_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_top", new ImageSDClassThemeStylesd_padding_topResolver());
			m_BasicResolvers.Add("customCssProperties", new ImageSDClassThemeStylecustomCssPropertiesResolver());
			m_BasicResolvers.Add("SDStartDraggingClassReference", new ImageSDClassThemeStyleSDStartDraggingClassReferenceResolver());
			m_BasicResolvers.Add("SDAccetpDragClassReference", new ImageSDClassThemeStyleSDAccetpDragClassReferenceResolver());
			m_BasicResolvers.Add("SDNoAccetpDragClassReference", new ImageSDClassThemeStyleSDNoAccetpDragClassReferenceResolver());
			m_BasicResolvers.Add("SDDragOverClassReference", new ImageSDClassThemeStyleSDDragOverClassReferenceResolver());
			m_BasicResolvers.Add("SDMotionEffectMaxHorizontalOffset", new ImageSDClassThemeStyleSDMotionEffectMaxHorizontalOffsetResolver());
			m_BasicResolvers.Add("SDMotionEffectMaxVerticalOffset", new ImageSDClassThemeStyleSDMotionEffectMaxVerticalOffsetResolver());
			// Set last, as a plain ContextResolverBase that needs no per-property setup.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
