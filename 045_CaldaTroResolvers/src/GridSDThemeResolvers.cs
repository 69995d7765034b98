/*
 * Registers how each property of a grid theme style class is resolved. Small sealed resolver
 * classes each handle one property: they give a fixed default, a list of allowed values, or a list
 * of dependency names. The factory constructor maps property names to resolver objects in
 * dictionaries it inherits from ResolverFactoryBase. Some validity, after-set and visibility
 * resolvers are built once and shared by several properties, which the constructor does by reading
 * back an earlier entry by key. Any key read back that way must already be registered higher up in
 * the constructor.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Architecture.Common.Objects;

	using Jalnora.Common.Helpers;
	using Jalnora.Common.Helpers.Structures;
	using Jalnora.Common.Properties; 

	using Jalnora.Common.Diagnostics;

	using CaldaTro.Common;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Helpers;
	using CaldaTro.Common.Resources;
	using CaldaTro.Common.Resolvers;
	using CaldaTro.Common.Types;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;
	
	/// <summary>
	/// Gives highlighted_background_color a default. It does not read the property bag, so every
	/// style gets the same string "Accent" unless a value is set.
	/// </summary>
	internal sealed class GridSDClassThemeStylehighlighted_background_colorResolver: GridSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		/// <summary>
		/// Returning true tells the caller that a default exists, and value holds it.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Accent";
			return true;
		}

		/// <summary>
		/// Returns null rather than an array, so this property declares no dependency names; most
		/// resolvers below do the same.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}


	/// <summary>
	/// Implements only GetDependencies on top of the base class, so it adds no default or value
	/// list for background_image; the same holds for the other resolvers that contain only
	/// GetDependencies.
	/// </summary>
	internal sealed class GridSDClassThemeStylebackground_imageResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	internal sealed class GridSDClassThemeStylesd_highlighted_imageResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	/// <summary>
	/// Makes background_image_mode an enumerated property: it has a default, a fixed list of
	/// choices, and mapping between stored values and display names.
	/// </summary>
	internal sealed class GridSDClassThemeStylebackground_image_modeResolver: GridSDClassThemeStyleResourceResolverBase,IDefaultResolver,IValuesResolver
	{
		/// <summary>
		/// Each ValuesItem pairs a stored value with its display label, such as "tile" with "Tile".
		/// The array is static, so all instances share one table, and GetValues hands it out in
		/// this order.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("stretch", "Scale To Fill"),
				new ValuesItem("tile", "Tile"),
			};

		/// <summary>
		/// The default "stretch" is one of the table's stored values, so name and value lookups can
		/// map it to the label "Scale To Fill".
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "stretch";
			return true;
		}

		/// <summary>
		/// Returns the shared static array itself, not a copy.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Delegates the lookup from display name to stored value to the base class, which is given
		/// this resolver's table.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		/// <summary>
		/// The reverse lookup, from stored value to display name, also goes to the base class with
		/// the same table.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		/// <summary>
		/// False means a property can hold only one of the listed values at a time, not a
		/// combination.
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


	/// <summary>
	/// Row horizontal line separators default to the boolean true, not a string, so the default is
	/// on.
	/// </summary>
	internal sealed class GridSDClassThemeStylesd_row_horizontal_line_separatorResolver: GridSDClassThemeStyleResourceResolverBase,IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}


	internal sealed class GridSDClassThemeStyleThemeHorizontalLineClassReferenceResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	internal sealed class GridSDClassThemeStyleThemeGridOddRowClassReferenceResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	internal sealed class GridSDClassThemeStyleThemeGridEvenRowClassReferenceResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	internal sealed class GridSDClassThemeStyleThemeGroupSeparatorClassReferenceResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	/// <summary>
	/// sd_padding is the combined padding property; the constructor also gives it a composite
	/// after-set handler and a multiple-padding default resolver.
	/// </summary>
	internal sealed class GridSDClassThemeStylesd_paddingResolver: GridSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Lists sd_padding itself followed by its four side properties, in the order top, left,
		/// right, bottom. This is the only resolver in this file that returns a non-null dependency
		/// list.
		/// </summary>
		private static string[] m_dependencies = new string[]{"sd_padding","sd_padding_top","sd_padding_left","sd_padding_right","sd_padding_bottom" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}


	/// <summary>
	/// The single-side padding resolvers declare no dependencies of their own. Their validity,
	/// after-set and visibility behavior comes from the shared resolvers registered for them in the
	/// factory.
	/// </summary>
	internal sealed class GridSDClassThemeStylesd_padding_bottomResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	internal sealed class GridSDClassThemeStylesd_padding_leftResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	internal sealed class GridSDClassThemeStylesd_padding_rightResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	internal sealed class GridSDClassThemeStylesd_padding_topResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	/// <summary>
	/// customCssProperties gets only basic resolution here, with no default, validity or after-set
	/// handler registered for it.
	/// </summary>
	internal sealed class GridSDClassThemeStylecustomCssPropertiesResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	/// <summary>
	/// The four drag-state class references follow the same basic-only pattern. Their names are
	/// used exactly as they are spelled in the factory keys.
	/// </summary>
	internal sealed class GridSDClassThemeStyleSDStartDraggingClassReferenceResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	internal sealed class GridSDClassThemeStyleSDAccetpDragClassReferenceResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	internal sealed class GridSDClassThemeStyleSDNoAccetpDragClassReferenceResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}


	internal sealed class GridSDClassThemeStyleSDDragOverClassReferenceResolver: GridSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Builds the property-name lookup tables for this theme style class. Each key may appear once
	/// in each dictionary it is added to.
	/// </summary>
	public sealed class GridSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		public GridSDClassThemeStylePropertyResolverFactory()
		{
			// ThemeStyleName is registered in three tables: basic resolution, a custom read-only
			// rule and an after-set handler.
			m_BasicResolvers.Add("ThemeStyleName", new GridSDClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());

			// The description's default comes from a shared architecture-level resolver, not from
			// a class in this file.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new GridSDClassThemeStyleThemeStyleDescriptionResolver());
			// This IsDebugVisibleResolver instance is created only once. ResponsiveRuleId and
			// every margin and padding side reuse it by reading this key back.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new GridSDClassThemeStyleThemeStyleCanRenameResolver());
			// The indexer read only works because "ThemeStyleCanRename" was added on the line
			// above. Moving this line higher would break the lookup.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new GridSDClassThemeStyleResponsiveRuleIdResolver());

			m_BasicResolvers.Add("ThemeTransformationReference", new GridSDClassThemeStyleThemeTransformationReferenceResolver());

			m_BasicResolvers.Add("ThemeAnimated", new GridSDClassThemeStyleThemeAnimatedResolver());

			m_BasicResolvers.Add("sd_border_style", new GridSDClassThemeStylesd_border_styleResolver());

			m_BasicResolvers.Add("sd_border_color", new GridSDClassThemeStylesd_border_colorResolver());

			// The length validity resolver and after-set handler are created here under
			// sd_border_width. Border radius and all eight margin and padding side properties
			// reuse these same two instances.
			m_CustomValidResolver.Add("sd_border_width", new SDLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("sd_border_width", new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("sd_border_width", new GridSDClassThemeStylesd_border_widthResolver());

			// Shares the border-width instances rather than building new ones, so a change to that
			// validation applies to every length property registered this way.
			m_CustomValidResolver.Add("sd_border_radius", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_border_radius", m_AfterSetHandlersResolver["sd_border_width"]);
			m_BasicResolvers.Add("sd_border_radius", new GridSDClassThemeStylesd_border_radiusResolver());

			// The composite after-set handler created for sd_margin is later shared with
			// sd_padding, so sd_margin must stay registered before that point.
			m_CustomDefaultResolver.Add("sd_margin", new SDMultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("sd_margin", new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
			m_BasicResolvers.Add("sd_margin", new GridSDClassThemeStylesd_marginResolver());

			// Each margin side gets the shared length validation, the length after-set handler and
			// the debug-based visibility, in addition to its own basic resolver. The next three
			// sides repeat this pattern.
			m_CustomValidResolver.Add("sd_margin_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_bottom", new GridSDClassThemeStylesd_margin_bottomResolver());

			m_CustomValidResolver.Add("sd_margin_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_left", new GridSDClassThemeStylesd_margin_leftResolver());

			m_CustomValidResolver.Add("sd_margin_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_right", new GridSDClassThemeStylesd_margin_rightResolver());

			m_CustomValidResolver.Add("sd_margin_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_top", new GridSDClassThemeStylesd_margin_topResolver());

			// Properties from here on are registered with basic resolvers only, unless they are
			// shared handlers reused below.
			m_BasicResolvers.Add("background_color", new GridSDClassThemeStylebackground_colorResolver());

			m_BasicResolvers.Add("highlighted_background_color", new GridSDClassThemeStylehighlighted_background_colorResolver());

			m_BasicResolvers.Add("background_image", new GridSDClassThemeStylebackground_imageResolver());

			m_BasicResolvers.Add("sd_highlighted_image", new GridSDClassThemeStylesd_highlighted_imageResolver());

			m_BasicResolvers.Add("background_image_mode", new GridSDClassThemeStylebackground_image_modeResolver());

			m_BasicResolvers.Add("sd_row_horizontal_line_separator", new GridSDClassThemeStylesd_row_horizontal_line_separatorResolver());

			m_BasicResolvers.Add("ThemeHorizontalLineClassReference", new GridSDClassThemeStyleThemeHorizontalLineClassReferenceResolver());

			m_BasicResolvers.Add("ThemeGridOddRowClassReference", new GridSDClassThemeStyleThemeGridOddRowClassReferenceResolver());

			m_BasicResolvers.Add("ThemeGridEvenRowClassReference", new GridSDClassThemeStyleThemeGridEvenRowClassReferenceResolver());

			m_BasicResolvers.Add("ThemeGroupSeparatorClassReference", new GridSDClassThemeStyleThemeGroupSeparatorClassReferenceResolver());

			// Reuses the composite handler from the sd_margin entry, so sd_padding and sd_margin
			// run the same after-set instance.
			m_AfterSetHandlersResolver.Add("sd_padding", m_AfterSetHandlersResolver["sd_margin"]);
			m_CustomDefaultResolver.Add("sd_padding", new SDMultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("sd_padding", new GridSDClassThemeStylesd_paddingResolver());

			// The padding sides follow the same four-table pattern as the margin sides, again
			// depending on the sd_border_width and ThemeStyleCanRename entries above.
			m_CustomValidResolver.Add("sd_padding_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_bottom", new GridSDClassThemeStylesd_padding_bottomResolver());

			m_CustomValidResolver.Add("sd_padding_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_left",m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_left", new GridSDClassThemeStylesd_padding_leftResolver());

			m_CustomValidResolver.Add("sd_padding_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_right", new GridSDClassThemeStylesd_padding_rightResolver());

			m_CustomValidResolver.Add("sd_padding_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_top", new GridSDClassThemeStylesd_padding_topResolver());

			// The class resolver for customCssProperties defines only dependencies.
			m_BasicResolvers.Add("customCssProperties", new GridSDClassThemeStylecustomCssPropertiesResolver());

			// The drag-state class reference properties are registered with basic resolvers only.
			m_BasicResolvers.Add("SDStartDraggingClassReference", new GridSDClassThemeStyleSDStartDraggingClassReferenceResolver());

			m_BasicResolvers.Add("SDAccetpDragClassReference", new GridSDClassThemeStyleSDAccetpDragClassReferenceResolver());

			m_BasicResolvers.Add("SDNoAccetpDragClassReference", new GridSDClassThemeStyleSDNoAccetpDragClassReferenceResolver());

			m_BasicResolvers.Add("SDDragOverClassReference", new GridSDClassThemeStyleSDDragOverClassReferenceResolver());

			// The context resolver is assigned last, after all property tables have been filled.
			m_ContextResolver = new ContextResolverBase();
		}
	}

}
