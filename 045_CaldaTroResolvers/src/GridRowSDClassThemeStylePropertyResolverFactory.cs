/*
 * Builds the per-property resolver table for a grid row theme style. Small resolver classes each
 * supply one property's default value, allowed values, validity check or dependency list, and the
 * public factory's constructor registers them by property name. Every resolver derives from a base
 * that lazily creates one ResourceManager shared by all of them. The constructor fills several
 * dictionaries inherited from ResolverFactoryBase: basic, default, valid, visible, read-only and
 * after-set handlers. Some resolver and handler instances are created once and then registered
 * again under further keys by reading them back, so each such reuse must come after the line that
 * first adds its key.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;

using System.Resources;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Common base for every resolver in this file; it adds only the resource manager accessor to
	/// ResolverBase, so the derived classes differ only in which other resolver interfaces they
	/// implement.
	/// </summary>
	internal class GridRowSDClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one manager is shared by every derived resolver type rather than held per
		/// object; it stays null until the first GetResourceManager call.
		/// </summary>
		private static ResourceManager m_ResourceManager = null;

		/// <summary>
		/// Creates the manager on first use from the "CaldaTro.Resolvers.Resources" base name and
		/// the assembly of the calling object's runtime type, then returns the cached instance on
		/// every later call. All resolvers here are declared in this same assembly, so whichever
		/// type calls first yields the same assembly.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	/// <summary>
	/// Validates the theme style name and declares that it depends on ThemeStyleCanRename.
	/// </summary>
	internal sealed class GridRowSDClassThemeStyleThemeStyleNameResolver : GridRowSDClassThemeStyleResourceResolverBase, IValidResolver
	{
		/// <summary>
		/// Returned as-is by GetDependencies, so every caller receives this same array instance.
		/// </summary>
		static string[] m_dependencies = { "ThemeStyleCanRename" };

		/// <summary>
		/// Rejects an absent name in two steps: first a value that Compare reports equal to null,
		/// then one that TypedCompare reports equal to the empty string. Anything else, for example
		/// "Header", returns true. Because the null test runs first, TypedCompare is reached only
		/// for values that Compare did not match with null.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, (object)null) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}

			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}

	/// <summary>
	/// Supplies only a dependency list; the description's default comes from the
	/// ObjectDescriptionResolver that the factory registers under ThemeStyleDescription.
	/// </summary>
	internal sealed class GridRowSDClassThemeStyleThemeStyleDescriptionResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Ties the description to ThemeStyleName, so it is listed as depending on the name.
		/// </summary>
		static string[] m_dependencies = { "ThemeStyleName" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class GridRowSDClassThemeStyleThemeStyleCanRenameResolver : GridRowSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{

		/// <summary>
		/// Supplies true as the default, and the true return reports that a default value was
		/// produced.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		/// <summary>
		/// Returns null rather than an empty array when there are no dependencies, as do most
		/// resolvers in this file.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class GridRowSDClassThemeStyleResponsiveRuleIdResolver : GridRowSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Defaults the rule id to the empty string rather than null.
			value = "";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class GridRowSDClassThemeStyleThemeTransformationReferenceResolver : GridRowSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the literal text "(none)", not null or an empty string.
			value = "(none)";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class GridRowSDClassThemeStyleThemeAnimatedResolver : GridRowSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Defaults to false, so the style starts out not animated.
			value = false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Offers a fixed list of border styles as a single choice.
	/// </summary>
	internal sealed class GridRowSDClassThemeStylesd_border_styleResolver : GridRowSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		#region IValuesResolver Members

		/// <summary>
		/// Six entries: the first pairs an empty string with itself, and the remaining five pass
		/// identical text as both arguments.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("", ""), 
			new ValuesItem("none", "none"), 
			new ValuesItem("dotted", "dotted"), 
			new ValuesItem("dashed", "dashed"), 
			new ValuesItem("solid", "solid"), 
			new ValuesItem("double", "double"), 
		};

		/// <summary>
		/// Returns the static array whatever the property bag holds, so the list never varies per
		/// object.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Delegates to ResolverBase's GetValue over the same array that GetValues offers, so
		/// lookups and the offered list share one source.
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
		/// False means only one entry of the list may be chosen at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}


		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class GridRowSDClassThemeStylesd_border_colorResolver : GridRowSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Defaults to the text "Accent", the same default used for
			// highlighted_background_color.
			value = "Accent";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Holds no default or list itself; the factory attaches the shared length validator and
	/// after-set handler under sd_border_width.
	/// </summary>
	internal sealed class GridRowSDClassThemeStylesd_border_widthResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Also relies on the factory, which registers the very same validator and handler instances
	/// for sd_border_radius.
	/// </summary>
	internal sealed class GridRowSDClassThemeStylesd_border_radiusResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Resolver for the composite margin, whose default and after-set handling are registered
	/// separately in the factory.
	/// </summary>
	internal sealed class GridRowSDClassThemeStylesd_marginResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Lists the four side properties in the order top, left, bottom, right, tying the
		/// composite margin to each of them.
		/// </summary>
		private static string[] m_dependencies = { "sd_margin_top", "sd_margin_left", "sd_margin_bottom", "sd_margin_right" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Side resolvers declare no dependencies; the factory gives each one the shared length
	/// validator, the shared after-set handler and the visibility resolver first registered for
	/// ThemeStyleCanRename.
	/// </summary>
	internal sealed class GridRowSDClassThemeStylesd_margin_bottomResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class GridRowSDClassThemeStylesd_margin_leftResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class GridRowSDClassThemeStylesd_margin_rightResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class GridRowSDClassThemeStylesd_margin_topResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class GridRowSDClassThemeStylebackground_colorResolver : GridRowSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Defaults to the text "Dominant", unlike the highlighted background, which defaults
			// to "Accent".
			value = "Dominant";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class GridRowSDClassThemeStylehighlighted_background_colorResolver : GridRowSDClassThemeStyleResourceResolverBase, IDefaultResolver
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

	/// <summary>
	/// No default is supplied for the image, so this resolver contributes only an empty dependency
	/// list.
	/// </summary>
	internal sealed class GridRowSDClassThemeStylebackground_imageResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class GridRowSDClassThemeStylesd_highlighted_imageResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Combines a default with a fixed value list for the image mode.
	/// </summary>
	internal sealed class GridRowSDClassThemeStylebackground_image_modeResolver : GridRowSDClassThemeStyleResourceResolverBase, IDefaultResolver, IValuesResolver
	{

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "stretch" matches the first argument of the first list item, so the default is one
			// of the offered entries.
			value = "stretch";
			return true;
		}

		#region IValuesResolver Members

		/// <summary>
		/// Two items, pairing "stretch" with "Scale To Fill" and "tile" with "Tile".
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("stretch", "Scale To Fill"), 
			new ValuesItem("tile", "Tile"), 
		};

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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
			// False means only one mode may be chosen at a time.
			return false;
		}


		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class GridRowSDClassThemeStylesd_paddingResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Five entries: the first is sd_padding itself, followed by the four sides in the order
		/// top, left, right, bottom, which differs from the margin list's order.
		/// </summary>
		private static string[] m_dependencies = { "sd_padding", "sd_padding_top", "sd_padding_left", "sd_padding_right", "sd_padding_bottom" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Padding sides mirror the margin sides: no dependencies here, with shared validation,
	/// after-set handling and visibility attached in the factory.
	/// </summary>
	internal sealed class GridRowSDClassThemeStylesd_padding_bottomResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class GridRowSDClassThemeStylesd_padding_leftResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class GridRowSDClassThemeStylesd_padding_rightResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class GridRowSDClassThemeStylesd_padding_topResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// The four drag class reference resolvers carry only a null dependency list, and the factory
	/// registers nothing else for these properties.
	/// </summary>
	internal sealed class GridRowSDClassThemeStyleSDStartDraggingClassReferenceResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class GridRowSDClassThemeStyleSDAccetpDragClassReferenceResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class GridRowSDClassThemeStyleSDNoAccetpDragClassReferenceResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class GridRowSDClassThemeStyleSDDragOverClassReferenceResolver : GridRowSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	public sealed class GridRowSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Every key is added once per dictionary. Entries that reuse an instance read it back by
		/// key, so the block that first adds a key must stay ahead of every reuse.
		/// </summary>
		public GridRowSDClassThemeStylePropertyResolverFactory()
		{
			// The name is the only property with a custom read-only resolver; its after-set
			// handler is likewise not shared with any other property.
			this.m_BasicResolvers.Add("ThemeStyleName", new GridRowSDClassThemeStyleThemeStyleNameResolver());
			this.m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			this.m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());

			// Description gets its default from a shared object description resolver, while its
			// own resolver only declares the dependency on ThemeStyleName.
			this.m_CustomDefaultResolver.Add("ThemeStyleDescription", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			this.m_BasicResolvers.Add("ThemeStyleDescription", new GridRowSDClassThemeStyleThemeStyleDescriptionResolver());

			// The IsDebugVisibleResolver created here is the single instance later reused for
			// ResponsiveRuleId and all eight margin and padding sides.
			this.m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			this.m_BasicResolvers.Add("ThemeStyleCanRename", new GridRowSDClassThemeStyleThemeStyleCanRenameResolver());

			// Reads the instance added just above instead of creating another; placed before the
			// ThemeStyleCanRename registration, the lookup would find no entry.
			this.m_CustomVisibleResolver.Add("ResponsiveRuleId", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("ResponsiveRuleId", new GridRowSDClassThemeStyleResponsiveRuleIdResolver());

			this.m_BasicResolvers.Add("ThemeTransformationReference", new GridRowSDClassThemeStyleThemeTransformationReferenceResolver());

			this.m_BasicResolvers.Add("ThemeAnimated", new GridRowSDClassThemeStyleThemeAnimatedResolver());

			this.m_BasicResolvers.Add("sd_border_style", new GridRowSDClassThemeStylesd_border_styleResolver());

			this.m_BasicResolvers.Add("sd_border_color", new GridRowSDClassThemeStylesd_border_colorResolver());

			// The SDLengthPropertyValidResolver and SDLengthPropertyAfterSetValueHandler created
			// here are the only instances; border radius and the eight margin and padding sides
			// all receive them by key.
			this.m_CustomValidResolver.Add("sd_border_width", new CaldaTro.Common.Resolvers.SDLengthPropertyValidResolver());
			this.m_AfterSetHandlersResolver.Add("sd_border_width", new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler());
			this.m_BasicResolvers.Add("sd_border_width", new GridRowSDClassThemeStylesd_border_widthResolver());

			// Same objects as sd_border_width, so any state those instances hold is shared across
			// every length property.
			this.m_CustomValidResolver.Add("sd_border_radius", this.m_CustomValidResolver["sd_border_width"]);
			this.m_AfterSetHandlersResolver.Add("sd_border_radius", this.m_AfterSetHandlersResolver["sd_border_width"]);
			this.m_BasicResolvers.Add("sd_border_radius", new GridRowSDClassThemeStylesd_border_radiusResolver());

			// The CompositeTypeAfterSetValueHandler created here is later reused for sd_padding.
			this.m_CustomDefaultResolver.Add("sd_margin", new SDMultipleMarginDefaultResolver());
			this.m_AfterSetHandlersResolver.Add("sd_margin", new CompositeTypeAfterSetValueHandler());
			this.m_BasicResolvers.Add("sd_margin", new GridRowSDClassThemeStylesd_marginResolver());

			// Each margin side registers three shared entries and then its own basic resolver. For
			// example, sd_margin_bottom ends up with the same validator and handler as
			// sd_border_width and the same visibility resolver as ThemeStyleCanRename.
			this.m_CustomValidResolver.Add("sd_margin_bottom", this.m_CustomValidResolver["sd_border_width"]);
			this.m_AfterSetHandlersResolver.Add("sd_margin_bottom", this.m_AfterSetHandlersResolver["sd_border_width"]);
			this.m_CustomVisibleResolver.Add("sd_margin_bottom", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("sd_margin_bottom", new GridRowSDClassThemeStylesd_margin_bottomResolver());

			this.m_CustomValidResolver.Add("sd_margin_left", this.m_CustomValidResolver["sd_border_width"]);
			this.m_AfterSetHandlersResolver.Add("sd_margin_left", this.m_AfterSetHandlersResolver["sd_border_width"]);
			this.m_CustomVisibleResolver.Add("sd_margin_left", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("sd_margin_left", new GridRowSDClassThemeStylesd_margin_leftResolver());

			this.m_CustomValidResolver.Add("sd_margin_right", this.m_CustomValidResolver["sd_border_width"]);
			this.m_AfterSetHandlersResolver.Add("sd_margin_right", this.m_AfterSetHandlersResolver["sd_border_width"]);
			this.m_CustomVisibleResolver.Add("sd_margin_right", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("sd_margin_right", new GridRowSDClassThemeStylesd_margin_rightResolver());

			this.m_CustomValidResolver.Add("sd_margin_top", this.m_CustomValidResolver["sd_border_width"]);
			this.m_AfterSetHandlersResolver.Add("sd_margin_top", this.m_AfterSetHandlersResolver["sd_border_width"]);
			this.m_CustomVisibleResolver.Add("sd_margin_top", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("sd_margin_top", new GridRowSDClassThemeStylesd_margin_topResolver());

			// Colour and image properties register only their basic resolver, with no custom
			// validation, visibility or after-set handling.
			this.m_BasicResolvers.Add("background_color", new GridRowSDClassThemeStylebackground_colorResolver());

			this.m_BasicResolvers.Add("highlighted_background_color", new GridRowSDClassThemeStylehighlighted_background_colorResolver());

			this.m_BasicResolvers.Add("background_image", new GridRowSDClassThemeStylebackground_imageResolver());

			this.m_BasicResolvers.Add("sd_highlighted_image", new GridRowSDClassThemeStylesd_highlighted_imageResolver());

			this.m_BasicResolvers.Add("background_image_mode", new GridRowSDClassThemeStylebackground_image_modeResolver());

			// Reads the handler from the sd_margin entry, so this block must stay after the margin
			// registration.
			this.m_AfterSetHandlersResolver.Add("sd_padding", this.m_AfterSetHandlersResolver["sd_margin"]);
			this.m_CustomDefaultResolver.Add("sd_padding", new SDMultiplePaddingDefaultResolver());
			this.m_BasicResolvers.Add("sd_padding", new GridRowSDClassThemeStylesd_paddingResolver());

			// Padding sides follow the same pattern as the margin sides, reusing the same shared
			// instances.
			this.m_CustomValidResolver.Add("sd_padding_bottom", this.m_CustomValidResolver["sd_border_width"]);
			this.m_AfterSetHandlersResolver.Add("sd_padding_bottom", this.m_AfterSetHandlersResolver["sd_border_width"]);
			this.m_CustomVisibleResolver.Add("sd_padding_bottom", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("sd_padding_bottom", new GridRowSDClassThemeStylesd_padding_bottomResolver());

			this.m_CustomValidResolver.Add("sd_padding_left", this.m_CustomValidResolver["sd_border_width"]);
			this.m_AfterSetHandlersResolver.Add("sd_padding_left", this.m_AfterSetHandlersResolver["sd_border_width"]);
			this.m_CustomVisibleResolver.Add("sd_padding_left", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("sd_padding_left", new GridRowSDClassThemeStylesd_padding_leftResolver());

			this.m_CustomValidResolver.Add("sd_padding_right", this.m_CustomValidResolver["sd_border_width"]);
			this.m_AfterSetHandlersResolver.Add("sd_padding_right", this.m_AfterSetHandlersResolver["sd_border_width"]);
			this.m_CustomVisibleResolver.Add("sd_padding_right", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("sd_padding_right", new GridRowSDClassThemeStylesd_padding_rightResolver());

			this.m_CustomValidResolver.Add("sd_padding_top", this.m_CustomValidResolver["sd_border_width"]);
			this.m_AfterSetHandlersResolver.Add("sd_padding_top", this.m_AfterSetHandlersResolver["sd_border_width"]);
			this.m_CustomVisibleResolver.Add("sd_padding_top", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("sd_padding_top", new GridRowSDClassThemeStylesd_padding_topResolver());

			// The drag class references register only a basic resolver each, with no shared custom
			// entries.
			this.m_BasicResolvers.Add("SDStartDraggingClassReference", new GridRowSDClassThemeStyleSDStartDraggingClassReferenceResolver());

			this.m_BasicResolvers.Add("SDAccetpDragClassReference", new GridRowSDClassThemeStyleSDAccetpDragClassReferenceResolver());

			this.m_BasicResolvers.Add("SDNoAccetpDragClassReference", new GridRowSDClassThemeStyleSDNoAccetpDragClassReferenceResolver());

			this.m_BasicResolvers.Add("SDDragOverClassReference", new GridRowSDClassThemeStyleSDDragOverClassReferenceResolver());

			// Assigned last; each factory instance gets its own new ContextResolverBase.
			this.m_ContextResolver = new ContextResolverBase();
		}
	}
}
