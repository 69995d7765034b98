/*
 * Declares one resolver class for each theme style property of an embedded page class: box sizing,
 * background, border, font, text, size, cursor, shadow and custom CSS properties. Every class
 * derives from EmbeddedPageClassThemeStyleResourceResolverBase. The classes that also implement
 * IValuesResolver keep a static table of ValuesItem entries. They answer list, name-to-value and
 * value-to-name requests by passing that table to the base GetValue and GetName helpers. Each
 * class reports the property names it depends on through GetDependencies, and no class keeps
 * per-instance state.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for box sizing with a fixed keyword list. Its five members follow the same pattern
	/// as every other IValuesResolver class here, so a change to that pattern must be repeated in
	/// each of them.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyle_moz_box_sizingResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The first entry pairs an empty name with string.Empty, which puts an unset choice ahead
		/// of the keywords. Every later entry uses the same text for name and value, so
		/// "border-box" maps to "border-box" in both directions.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", string.Empty),
			new ValuesItem("content-box", "content-box"),
			new ValuesItem("border-box", "border-box"),
			new ValuesItem("padding-box", "padding-box"),
		};

		/// <summary>
		/// The propertyBag argument is ignored, so the list never varies with other property
		/// values. Every caller receives this same static array in declared order, so callers must
		/// not alter its entries.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Looks the name up by handing this class's table to the base GetValue helper. What comes
		/// back for a name not in the table is decided there.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		/// <summary>
		/// The reverse lookup, handing the same table to the base GetName helper, so both
		/// directions always use one shared set of pairs.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
		}

		/// <summary>
		/// Returns a constant false, which depends on no input or state.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		/// <summary>
		/// Returns null rather than an empty array when there are no dependencies, so any caller
		/// must check for null before iterating.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Background colour resolver. It does not implement IValuesResolver and offers no fixed value
	/// list; its only member reports no dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylebackground_colorResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Background image resolver. It has no value table and reports no dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylebackground_imageResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStyleborder_colorResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Holds five names: the border_color property itself, then its top, right, bottom and left
		/// side properties in that order. The names use the underscore form that matches the
		/// suffixes of the side resolver classes below.
		/// </summary>
		private static string[] m_dependencies = new string[] { "border_color", "border_top_color", "border_right_color", "border_bottom_color", "border_left_color"};

		/// <summary>
		/// Every call returns this same static array, so callers must not change its contents.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}

	/// <summary>
	/// The side colour resolvers return null, so unlike border_color none of them lists the
	/// shorthand or its other sides.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleborder_bottom_colorResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStyleborder_left_colorResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStyleborder_right_colorResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStyleborder_top_colorResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Border style resolver with a fixed keyword list, using the same lookup pattern as the box
	/// sizing resolver.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleborder_styleResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Ten entries: the empty unset entry followed by nine line-style keywords, each with an
		/// identical name and value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", string.Empty),
			new ValuesItem("none", "none"),
			new ValuesItem("dotted", "dotted"),
			new ValuesItem("dashed", "dashed"),
			new ValuesItem("solid", "solid"),
			new ValuesItem("double", "double"),
			new ValuesItem("groove", "groove"),
			new ValuesItem("ridge", "ridge"),
			new ValuesItem("inset", "inset"),
			new ValuesItem("outset", "outset")
		};

		/// <summary>
		/// Returns the shared static table without copying it, and the propertyBag argument plays
		/// no part.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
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
	/// Border width has no value table, so it implements only the base class and reports no
	/// dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleborder_widthResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// The radius resolver returns null, and so do the four corner resolvers after it. Unlike
	/// border_color, the radius shorthand therefore does not list its corner properties.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleborder_radiusResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStyleborder_top_left_radiusResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStyleborder_top_right_radiusResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStyleborder_bottom_right_radiusResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStyleborder_bottom_left_radiusResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStylefontResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// A single entry naming the font property itself.
		/// </summary>
		private static string[] m_dependencies = new string[] { "font" };

		/// <summary>
		/// Returns the shared static array, so callers must not change its contents.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}

	/// <summary>
	/// Font family has no value table and reports no dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylefont_familyResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStylefont_sizeResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Font style resolver with a four-entry table: the empty unset entry plus three keywords.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylefont_styleResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", string.Empty),
			new ValuesItem("normal", "normal"),
			new ValuesItem("italic", "italic"),
			new ValuesItem("oblique", "oblique")
		};

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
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
	/// Font variant resolver with three entries, the empty one first.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylefont_variantResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", string.Empty),
			new ValuesItem("normal", "normal"),
			new ValuesItem("small-caps", "small-caps")
		};

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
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

	internal sealed class EmbeddedPageClassThemeStylefont_weightResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Fourteen entries: the empty one, four keywords, then nine numeric weights from 100 to
		/// 900. The numeric weights are stored as strings, so the value for "700" is the text
		/// "700", not an integer.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", string.Empty),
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
			new ValuesItem("900", "900")
		};

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Resolves names such as "bold" or "400" through the base GetValue helper against this
		/// table.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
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
	/// Text decoration resolver with six entries: the empty one plus five keywords.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyletext_decorationResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", string.Empty),
			new ValuesItem("none", "none"),
			new ValuesItem("underline", "underline"),
			new ValuesItem("overline", "overline"),
			new ValuesItem("line-through", "line-through"),
			new ValuesItem("blink", "blink")
		};

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Lookups run through the base helper against this table only. Any combination of keywords
		/// that is not listed as a single entry is handled by that helper.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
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
	/// Text colour has no value table and reports no dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylecolorResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// The height, max/min height, width and max/min width resolvers share this shape: no table and
	/// null dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleheightResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStylemax_heightResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStylemin_heightResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStylewidthResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStylemax_widthResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStylemin_widthResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Cursor resolver with the largest table in the file.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylecursorResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Thirty-four entries: the empty unset entry followed by thirty-three cursor keywords,
		/// each name equal to its value. The order here is the order GetValues returns.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", string.Empty),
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
			new ValuesItem("hand", "hand")
		};

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Looks the name up by handing the cursor table to the base GetValue helper.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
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
	/// Letter spacing has no value table and reports no dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleletter_spacingResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStyletext_alignResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Five entries: the empty one followed by four alignment keywords.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", string.Empty),
			new ValuesItem("left", "left"),
			new ValuesItem("right", "right"),
			new ValuesItem("center", "center"),
			new ValuesItem("justify", "justify")
		};

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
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
	/// Text indent has no value table and reports no dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyletext_indentResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class EmbeddedPageClassThemeStyletext_transformResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Five entries: the empty one followed by four case-transform keywords.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", string.Empty),
			new ValuesItem("none", "none"),
			new ValuesItem("capitalize", "capitalize"),
			new ValuesItem("uppercase", "uppercase"),
			new ValuesItem("lowercase", "lowercase")
		};

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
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

	internal sealed class EmbeddedPageClassThemeStylevertical_alignResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Nine entries: the empty one followed by eight vertical alignment keywords.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", string.Empty),
			new ValuesItem("baseline", "baseline"),
			new ValuesItem("sub", "sub"),
			new ValuesItem("super", "super"),
			new ValuesItem("top", "top"),
			new ValuesItem("text-top", "text-top"),
			new ValuesItem("middle", "middle"),
			new ValuesItem("bottom", "bottom"),
			new ValuesItem("text-bottom", "text-bottom")
		};

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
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
	/// Word spacing has no value table and reports no dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleword_spacingResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Text overflow resolver with a three-entry table.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyletext_overflowResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The empty unset entry plus two keywords, each name equal to its value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", string.Empty),
			new ValuesItem("clip", "clip"),
			new ValuesItem("ellipsis", "ellipsis")
		};

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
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
	/// Text shadow reports no dependencies, so it does not list the h_shadow, v_shadow, blur and
	/// shadow_color properties that follow.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyletext_shadowResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Horizontal shadow offset has no value table and no dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleh_shadowResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Vertical shadow offset has no value table and no dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylev_shadowResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Shadow blur has no value table and no dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleblurResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Shadow colour has no value table and no dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleshadow_colorResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// The custom CSS properties resolver has no value table. Like most classes here, it returns
	/// null from GetDependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylecustomCssPropertiesResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}


	}
}
