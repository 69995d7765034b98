/*
 * Resolvers for the style properties of a grid row theme class, one sealed class per property,
 * each tagged with an attribute that carries the property key. Enumerated properties use
 * GxEnumResourceResolver, implement IValuesResolver, and keep a fixed static list of choices. Name
 * and value lookups against that list are passed to the shared base class. Free-form properties
 * use GxResourceResolver and declare only GetDependencies. Every class here returns null from
 * GetDependencies, so none reports a dependency on another property.
 */
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Enumerated resolver for border_style; its choices are the ten entries below, and the same
	/// shape repeats for text_align, text_transform, vertical_align and text_overflow.
	/// </summary>
	[GxEnumResourceResolver("border_style")]
	internal sealed class GridRowClassThemeStyleborder_styleResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Static, so one array is shared by every instance and call. Each entry uses the same
		/// string for name and value, so converting in either direction gives back the same text:
		/// "dashed" maps to "dashed". The leading empty pair makes an empty setting one of the
		/// listed choices.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("dotted", "dotted"),
			new ValuesItem("dashed", "dashed"),
			new ValuesItem("solid", "solid"),
			new ValuesItem("double", "double"),
			new ValuesItem("groove", "groove"),
			new ValuesItem("ridge", "ridge"),
			new ValuesItem("inset", "inset"),
			new ValuesItem("outset", "outset"),
		};

		/// <summary>
		/// The property bag is ignored, so the choices never vary with other settings. The shared
		/// array itself is returned, which means a change to its entries would show up in every
		/// later call.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Searches this class's own list through the base helper. What comes back for a name not
		/// in the list is decided by the base class.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		/// <summary>
		/// Reverse of GetValueFromName over the same list; since names equal values, a listed value
		/// comes back as the identical string.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		/// <summary>
		/// False: a setting holds one listed choice, not a combination of several.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		/// <summary>
		/// Null instead of an empty array; callers must accept null as meaning no dependencies.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Free-form property with no value list. Its only declared member is GetDependencies, and the
	/// same holds for every GxResourceResolver class in this file.
	/// </summary>
	[GxResourceResolver("border_width")]
	internal sealed class GridRowClassThemeStyleborder_widthResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// border_radius is resolved on its own, and each of the four corner radii below has a separate
	/// resolver; since every one returns null dependencies, none is tied to another.
	/// </summary>
	[GxResourceResolver("border_radius")]
	internal sealed class GridRowClassThemeStyleborder_radiusResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	[GxResourceResolver("border_top_left_radius")]
	internal sealed class GridRowClassThemeStyleborder_top_left_radiusResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	[GxResourceResolver("border_top_right_radius")]
	internal sealed class GridRowClassThemeStyleborder_top_right_radiusResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	[GxResourceResolver("border_bottom_right_radius")]
	internal sealed class GridRowClassThemeStyleborder_bottom_right_radiusResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	[GxResourceResolver("border_bottom_left_radius")]
	internal sealed class GridRowClassThemeStyleborder_bottom_left_radiusResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Height and its max and min bounds get three independent resolvers, and so do width and its
	/// bounds further down, so no check across the pair is made here.
	/// </summary>
	[GxResourceResolver("height")]
	internal sealed class GridRowClassThemeStyleheightResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	[GxResourceResolver("max_height")]
	internal sealed class GridRowClassThemeStylemax_heightResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	[GxResourceResolver("min_height")]
	internal sealed class GridRowClassThemeStylemin_heightResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	[GxResourceResolver("width")]
	internal sealed class GridRowClassThemeStylewidthResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	[GxResourceResolver("max_width")]
	internal sealed class GridRowClassThemeStylemax_widthResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	[GxResourceResolver("min_width")]
	internal sealed class GridRowClassThemeStylemin_widthResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Free-form spacing value with no list; word_spacing below follows the same pattern.
	/// </summary>
	[GxResourceResolver("letter_spacing")]
	internal sealed class GridRowClassThemeStyleletter_spacingResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Four alignments plus the empty choice, with the same name-equals-value lookups as
	/// border_style.
	/// </summary>
	[GxEnumResourceResolver("text_align")]
	internal sealed class GridRowClassThemeStyletext_alignResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("left", "left"),
			new ValuesItem("right", "right"),
			new ValuesItem("center", "center"),
			new ValuesItem("justify", "justify"),
		};

		/// <summary>
		/// Returns the shared five-entry array no matter which bag is passed.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

	[GxResourceResolver("text_indent")]
	internal sealed class GridRowClassThemeStyletext_indentResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Case transforms plus "none" and the empty choice; the lookups work exactly like those of the
	/// other enumerated resolvers.
	/// </summary>
	[GxEnumResourceResolver("text_transform")]
	internal sealed class GridRowClassThemeStyletext_transformResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("capitalize", "capitalize"),
			new ValuesItem("uppercase", "uppercase"),
			new ValuesItem("lowercase", "lowercase"),
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

	/// <summary>
	/// Eight keywords plus the empty choice. Hyphenated names such as "text-top" are stored with
	/// the hyphen in both name and value, unlike the underscore form used in the attribute keys.
	/// </summary>
	[GxEnumResourceResolver("vertical_align")]
	internal sealed class GridRowClassThemeStylevertical_alignResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("baseline", "baseline"),
			new ValuesItem("sub", "sub"),
			new ValuesItem("super", "super"),
			new ValuesItem("top", "top"),
			new ValuesItem("text-top", "text-top"),
			new ValuesItem("middle", "middle"),
			new ValuesItem("bottom", "bottom"),
			new ValuesItem("text-bottom", "text-bottom"),
		};

		/// <summary>
		/// Same static array on every call, independent of the bag.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

	[GxResourceResolver("word_spacing")]
	internal sealed class GridRowClassThemeStyleword_spacingResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Smallest list in the file: the empty choice, "clip" and "ellipsis".
	/// </summary>
	[GxEnumResourceResolver("text_overflow")]
	internal sealed class GridRowClassThemeStyletext_overflowResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("clip", "clip"),
			new ValuesItem("ellipsis", "ellipsis"),
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		/// <summary>
		/// False, as for the other lists: exactly one of the three entries applies.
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
	/// text_shadow is free-form. h_shadow, v_shadow, blur and shadow_color each get a separate
	/// resolver, and with null dependencies none is linked to text_shadow or to each other.
	/// </summary>
	[GxResourceResolver("text_shadow")]
	internal sealed class GridRowClassThemeStyletext_shadowResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	[GxResourceResolver("h_shadow")]
	internal sealed class GridRowClassThemeStyleh_shadowResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	[GxResourceResolver("v_shadow")]
	internal sealed class GridRowClassThemeStylev_shadowResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	[GxResourceResolver("blur")]
	internal sealed class GridRowClassThemeStyleblurResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Colour of the shadow is taken as a free-form value with no list to check against.
	/// </summary>
	[GxResourceResolver("shadow_color")]
	internal sealed class GridRowClassThemeStyleshadow_colorResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Last resolver in the file; customCssProperties is free-form like the other
	/// GxResourceResolver classes and declares no dependencies.
	/// </summary>
	[GxResourceResolver("customCssProperties")]
	internal sealed class GridRowClassThemeStylecustomCssPropertiesResolver : GridRowClassThemeStyleResourceResolverBase
	{

		public string[] GetDependencies()
		{
			return null;
		}

	}

}
