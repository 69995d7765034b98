/*
 * Defines one resolver per style property of a form class theme. Each resolver is a sealed
 * subclass of FormClassThemeStyleResourceResolverBase that adds only what differs for its
 * property. Properties with a fixed set of keywords also implement IValuesResolver: a static
 * ValuesItem table lists the allowed entries, GetValues hands that table out unchanged, and
 * name/value conversion goes to the base class together with the same table. Free-form properties
 * such as colors, sizes and shadows have no table and only answer GetDependencies, which returns
 * null except for the border color and font resolvers. No resolver keeps per-instance state; all
 * of their data lives in static arrays.
 */
using System.Collections.Generic;


using Jalnora.Architecture.Common.Services;
using CaldaTro.Resolvers.Properties;

using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Helpers;

namespace CaldaTro.Resolvers
{
	#region FormClass resolvers

	/// <summary>
	/// Adds nothing to the base class except a GetDependencies that returns null, so
	/// list-style-image has no keyword table.
	/// </summary>
	internal sealed class FormClassThemeStylelist_style_imageResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Keyword resolver for list-style-position. Its table has three entries: the empty entry,
	/// "inside" and "outside".
	/// </summary>
	internal sealed class FormClassThemeStylelist_style_positionResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Static, so every instance shares it. Each entry uses the same string for name and value,
		/// so the text offered and the text stored are identical. The leading pair gives the empty
		/// string its own entry.
		/// </summary>
		private static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),
			new ValuesItem("inside", "inside"),
			new ValuesItem("outside", "outside"),

		};

		/// <summary>
		/// The propertyBag argument is never read, so the list does not depend on other property
		/// values. Every call returns the same array instance, so a change made through it would
		/// show up in all later calls.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		
		/// <summary>
		/// Passes the lookup to the base class's GetValue along with this class's table. The base
		/// class decides what is returned for a name that is not in the table.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}
		
		/// <summary>
		/// Reverse of GetValueFromName, also done through the base class with the same table, so
		/// both directions search the same entries.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

        /// <summary>
        /// Returns a constant false; every keyword resolver in this file does the same.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Null means list-style-position declares no dependency list, unlike the border color and
        /// font resolvers further down.
        /// </summary>
        public string[] GetDependencies()
        {
			return null;
		}
	}

	/// <summary>
	/// Keyword resolver for list-style-type with nine entries: the empty entry, "none", and seven
	/// marker styles from "disc" to "lower-alpha".
	/// </summary>
	internal sealed class FormClassThemeStylelist_style_typeResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// GetValues returns entries in this order, so inserting a keyword here also changes its
		/// position in any list a caller builds from it.
		/// </summary>
		private static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("disc", "disc"),
			new ValuesItem("circle", "circle"),
			new ValuesItem("square", "square"),
			new ValuesItem("decimal", "decimal"),
			new ValuesItem("lower-roman", "lower-roman"),
			new ValuesItem("upper-roman", "upper-roman"),
			new ValuesItem("lower-alpha", "lower-alpha"),

		};

		/// <summary>
		/// Same pattern as the resolver above: the shared static table is returned and propertyBag
		/// is ignored.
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

	/// <summary>
	/// Keyword resolver for white-space with four entries: the empty entry, "normal", "pre" and
	/// "nowrap".
	/// </summary>
	internal sealed class FormClassThemeStylewhite_spaceResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("pre", "pre"),
			new ValuesItem("nowrap", "nowrap"),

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
	/// Keyword resolver for the prefixed box-sizing property with four entries: the empty entry,
	/// "content-box", "border-box" and "padding-box".
	/// </summary>
	internal sealed class FormClassThemeStyle_moz_box_sizingResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),
			new ValuesItem("content-box", "content-box"),
			new ValuesItem("border-box", "border-box"),
			new ValuesItem("padding-box", "padding-box"),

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
	/// Free-form property with no keyword table; only the dependency answer is added, and it is
	/// null.
	/// </summary>
	internal sealed class FormClassThemeStylebackground_colorResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	
	internal sealed class FormClassThemeStylebackground_imageResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	
	/// <summary>
	/// One of only two resolvers in this file whose GetDependencies returns a non-null list; the
	/// other is the font resolver.
	/// </summary>
	internal sealed class FormClassThemeStyleborder_colorResolver : FormClassThemeStyleResourceResolverBase
	{
        /// <summary>
        /// Five names: border_color itself, followed by the four per-side colors in top, right,
        /// bottom, left order. They use the underscore form that appears in the resolver class
        /// names.
        /// </summary>
        private static string[] m_dependencies = { "border_color", "border_top_color", "border_right_color", "border_bottom_color", "border_left_color" };

		/// <summary>
		/// Returns the shared static array directly, so callers see the names in the order declared
		/// above.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}

	/// <summary>
	/// The per-side color resolvers return null, so the link between the border color and its sides
	/// is listed only on the border_color side.
	/// </summary>
	internal sealed class FormClassThemeStyleborder_bottom_colorResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FormClassThemeStyleborder_left_colorResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FormClassThemeStyleborder_right_colorResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FormClassThemeStyleborder_top_colorResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Keyword resolver for border-style with ten entries: the empty entry, "none" and eight line
	/// styles from "dotted" to "outset".
	/// </summary>
	internal sealed class FormClassThemeStyleborder_styleResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =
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
        /// Returns false, consistent with the single keyword chosen from the table above.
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
	/// Border width is free-form, so there is no keyword table, and it declares no dependencies.
	/// </summary>
	internal sealed class FormClassThemeStyleborder_widthResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Border radius has no table and returns null. Unlike border_color, it does not list its four
	/// corner resolvers that follow.
	/// </summary>
	internal sealed class FormClassThemeStyleborder_radiusResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Each corner radius resolver below is identical apart from its name: no table and no
	/// dependencies.
	/// </summary>
	internal sealed class FormClassThemeStyleborder_top_left_radiusResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	
	internal sealed class FormClassThemeStyleborder_top_right_radiusResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	
	internal sealed class FormClassThemeStyleborder_bottom_right_radiusResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	
	internal sealed class FormClassThemeStyleborder_bottom_left_radiusResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Returns a one-entry list holding only "font", its own property name.
	/// </summary>
	internal sealed class FormClassThemeStylefontResolver : FormClassThemeStyleResourceResolverBase
	{
        /// <summary>
        /// Static and shared by all instances, like the border color list. Callers receive this
        /// same instance.
        /// </summary>
        private static string[] m_dependencies = { "font" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Font family and font size, which follow, are free-form: no keyword table and null
	/// dependencies.
	/// </summary>
	internal sealed class FormClassThemeStylefont_familyResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FormClassThemeStylefont_sizeResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Keyword resolver for font-style with four entries: the empty entry, "normal", "italic" and
	/// "oblique".
	/// </summary>
	internal sealed class FormClassThemeStylefont_styleResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("italic", "italic"),
			new ValuesItem("oblique", "oblique"),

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
	/// Keyword resolver for font-variant with three entries: the empty entry, "normal" and
	/// "small-caps".
	/// </summary>
	internal sealed class FormClassThemeStylefont_variantResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("small-caps", "small-caps"),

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
	/// Keyword resolver for font-weight with fourteen entries: the empty entry, four relative
	/// keywords, and nine numeric weights.
	/// </summary>
	internal sealed class FormClassThemeStylefont_weightResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The numeric weights "100" to "900" are stored as strings, the same type as the keyword
		/// entries, and like them use identical name and value text.
		/// </summary>
		private static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("bold", "bold"),
			new ValuesItem("bolder", "bolder"),
			new ValuesItem("lighter", "lighter"),
			new ValuesItem("100", "100"),
			new ValuesItem("200", "200"),
			new ValuesItem("300", "300"),
			new ValuesItem("400", "400"),
			new ValuesItem("500", "500"),
			new ValuesItem("600", "600"),
			new ValuesItem("700", "700"),
			new ValuesItem("800", "800"),
			new ValuesItem("900", "900"),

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
	/// Keyword resolver for text-decoration with six entries: the empty entry, "none", and four
	/// line or effect keywords ending with "blink".
	/// </summary>
	internal sealed class FormClassThemeStyletext_decorationResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("underline", "underline"),
			new ValuesItem("overline", "overline"),
			new ValuesItem("line-through", "line-through"),
			new ValuesItem("blink", "blink"),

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
	/// Text color is free-form: no keyword table, and it declares no dependencies.
	/// </summary>
	internal sealed class FormClassThemeStylecolorResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Height and the size resolvers after it follow the same shape: no table, and null from
	/// GetDependencies.
	/// </summary>
	internal sealed class FormClassThemeStyleheightResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FormClassThemeStylemax_heightResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FormClassThemeStylemin_heightResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FormClassThemeStylewidthResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FormClassThemeStylemax_widthResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FormClassThemeStylemin_widthResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Keyword resolver for cursor. At thirty-four entries including the empty one, this is the
	/// largest table in the file.
	/// </summary>
	internal sealed class FormClassThemeStylecursorResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Besides the standard keywords, the last entry "hand" is listed. Like every other entry
		/// it maps to itself, so it is stored exactly as written.
		/// </summary>
		private static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),
			new ValuesItem("auto", "auto"),
			new ValuesItem("default", "default"),
			new ValuesItem("none", "none"),
			new ValuesItem("context-menu", "context-menu"),
			new ValuesItem("help", "help"),
			new ValuesItem("pointer", "pointer"),
			new ValuesItem("progress", "progress"),
			new ValuesItem("wait", "wait"),
			new ValuesItem("cell", "cell"),
			new ValuesItem("crosshair", "crosshair"),
			new ValuesItem("text", "text"),
			new ValuesItem("vertical-text", "vertical-text"),
			new ValuesItem("alias", "alias"),
			new ValuesItem("copy", "copy"),
			new ValuesItem("move", "move"),
			new ValuesItem("no-drop", "no-drop"),
			new ValuesItem("not-allowed", "not-allowed"),
			new ValuesItem("e-resize", "e-resize"),
			new ValuesItem("n-resize", "n-resize"),
			new ValuesItem("ne-resize", "ne-resize"),
			new ValuesItem("nw-resize", "nw-resize"),
			new ValuesItem("s-resize", "s-resize"),
			new ValuesItem("se-resize", "se-resize"),
			new ValuesItem("sw-resize", "sw-resize"),
			new ValuesItem("w-resize", "w-resize"),
			new ValuesItem("ew-resize", "ew-resize"),
			new ValuesItem("ns-resize", "ns-resize"),
			new ValuesItem("nesw-resize", "nesw-resize"),
			new ValuesItem("nwse-resize", "nwse-resize"),
			new ValuesItem("col-resize", "col-resize"),
			new ValuesItem("row-resize", "row-resize"),
			new ValuesItem("all-scroll", "all-scroll"),
			new ValuesItem("hand", "hand"),

		};

		/// <summary>
		/// Returns the whole shared array on each call. Its size is fixed when the class is
		/// initialized and never changes afterward.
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

	/// <summary>
	/// Letter spacing is free-form: no table and no dependencies.
	/// </summary>
	internal sealed class FormClassThemeStyleletter_spacingResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Keyword resolver for text-align with five entries: the empty entry, "left", "right",
	/// "center" and "justify".
	/// </summary>
	internal sealed class FormClassThemeStyletext_alignResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),
			new ValuesItem("left", "left"),
			new ValuesItem("right", "right"),
			new ValuesItem("center", "center"),
			new ValuesItem("justify", "justify"),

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
	/// Text indent takes free-form values, so only the null dependency answer is added.
	/// </summary>
	internal sealed class FormClassThemeStyletext_indentResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Keyword resolver for text-transform with five entries: the empty entry, "none",
	/// "capitalize", "uppercase" and "lowercase".
	/// </summary>
	internal sealed class FormClassThemeStyletext_transformResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =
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
	/// Keyword resolver for vertical-align with nine entries: the empty entry and eight positions
	/// from "baseline" to "text-bottom".
	/// </summary>
	internal sealed class FormClassThemeStylevertical_alignResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =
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
	/// Word spacing is free-form: no table and null dependencies.
	/// </summary>
	internal sealed class FormClassThemeStyleword_spacingResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Keyword resolver for text-overflow with three entries: the empty entry, "clip" and
	/// "ellipsis".
	/// </summary>
	internal sealed class FormClassThemeStyletext_overflowResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =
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
	/// The text shadow and the four shadow-part resolvers that follow (horizontal, vertical, blur,
	/// color) each return null. None of them lists the others as dependencies.
	/// </summary>
	internal sealed class FormClassThemeStyletext_shadowResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FormClassThemeStyleh_shadowResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FormClassThemeStylev_shadowResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FormClassThemeStyleblurResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FormClassThemeStyleshadow_colorResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Holds free-form custom CSS properties. It has no keyword table and returns null like the
	/// other free-form resolvers.
	/// </summary>
	internal sealed class FormClassThemeStylecustomCssPropertiesResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion
}
