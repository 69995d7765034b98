/*
 * Supplies the fixed choices for a group class's theme-style properties: each sealed resolver
 * derives from GroupClassThemeStyleResourceResolverBase and, where the property takes a closed set
 * of CSS keywords, also implements IValuesResolver by passing a static ValuesItem array to the
 * base class's GetValue and GetName helpers. In every such list each keyword's name and value are
 * the same string, and the first entry has an empty name and value. Resolvers without a keyword
 * list add only GetDependencies, and all but the font resolver return null from it. The classes
 * declare only static fields, so each list is built once per type and shared by all instances.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Resolvers;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Offers the display keywords as a closed list; the later value-list resolvers have the same
	/// shape and differ only in the contents of m_values.
	/// </summary>
	internal sealed class GroupClassThemeStyledisplayResolver: GroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The property bag is ignored, so the list is the same in every context, and the static
		/// array itself is returned rather than a copy, so all callers receive one shared instance.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		/// <summary>
		/// Lookup is delegated to the base class's GetValue over this resolver's own list; because
		/// name and value match in each entry, the name "table-cell" is paired with the value
		/// "table-cell".
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		/// <summary>
		/// Reverse lookup through the base class's GetName over the same array, so a value that
		/// came from GetValueFromName is looked up in the list it came from.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		/// <summary>
		/// The answer is the constant false, independent of any property bag or instance state.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		/// <summary>
		/// Returns null rather than an empty array, so a caller that enumerates the result with
		/// foreach and no null check would throw a NullReferenceException.
		/// </summary>
		public string[] GetDependencies()
        {
            return null;
		}
		/// <summary>
		/// The declaration order here is the order GetValues yields, with the empty entry first,
		/// then "block" and "inline", and "none" last among the 18 entries.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("block", "block"),
			new ValuesItem("inline", "inline"),
			new ValuesItem("list-item", "list-item"),
			new ValuesItem("inherit", "inherit"),
			new ValuesItem("inline-block", "inline-block"),
			new ValuesItem("run-in", "run-in"),
			new ValuesItem("table", "table"),
			new ValuesItem("inline-table", "inline-table"),
			new ValuesItem("table-caption", "table-caption"),
			new ValuesItem("table-cell", "table-cell"),
			new ValuesItem("table-column", "table-column"),
			new ValuesItem("table-row", "table-row"),
			new ValuesItem("table-row-group", "table-row-group"),
			new ValuesItem("table-column-group", "table-column-group"),
			new ValuesItem("table-footer-group", "table-footer-group"),
			new ValuesItem("table-header-group", "table-header-group"),
			new ValuesItem("none", "none")
		};
	}
	/// <summary>
	/// Declares no keyword list and does not implement IValuesResolver, so only the base class and
	/// GetDependencies serve this property.
	/// </summary>
	internal sealed class GroupClassThemeStylelist_style_imageResolver: GroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
        {
            return null;
		}
	}
	/// <summary>
	/// Offers three entries: the empty one, then "inside" and "outside".
	/// </summary>
	internal sealed class GroupClassThemeStylelist_style_positionResolver: GroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
		/// <summary>
		/// Returns null, like every other resolver here except the font resolver.
		/// </summary>
		public string[] GetDependencies()
        {
            return null;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("inside", "inside"),
			new ValuesItem("outside", "outside")
		};
	}
	/// <summary>
	/// Offers nine entries in declaration order, from the empty one through "none" and the bullet
	/// shapes to the numbering and lettering styles.
	/// </summary>
	internal sealed class GroupClassThemeStylelist_style_typeResolver: GroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
		public string[] GetDependencies()
        {
            return null;
		}
		/// <summary>
		/// Extending the choices means adding ValuesItem entries here; the lookup methods read
		/// whatever this array holds, so no other member needs changing.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("disc", "disc"),
			new ValuesItem("circle", "circle"),
			new ValuesItem("square", "square"),
			new ValuesItem("decimal", "decimal"),
			new ValuesItem("lower-roman", "lower-roman"),
			new ValuesItem("upper-roman", "upper-roman"),
			new ValuesItem("lower-alpha", "lower-alpha")
		};
	}
	/// <summary>
	/// Offers four entries: the empty one, "normal", "pre" and "nowrap".
	/// </summary>
	internal sealed class GroupClassThemeStylewhite_spaceResolver: GroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
		public string[] GetDependencies()
        {
            return null;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("pre", "pre"),
			new ValuesItem("nowrap", "nowrap")
		};
	}
	/// <summary>
	/// Offers the empty entry plus three box keywords, "content-box", "border-box" and
	/// "padding-box", each with identical name and value.
	/// </summary>
	internal sealed class GroupClassThemeStyle_moz_box_sizingResolver: GroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
		public string[] GetDependencies()
        {
            return null;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("content-box", "content-box"),
			new ValuesItem("border-box", "border-box"),
			new ValuesItem("padding-box", "padding-box")
		};
	}
	/// <summary>
	/// Holds the longest list in this group, 34 entries, so GetValues yields far more choices here
	/// than for any other property.
	/// </summary>
	internal sealed class GroupClassThemeStylecursorResolver: GroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
		public string[] GetDependencies()
        {
            return null;
		}
		/// <summary>
		/// Entries are grouped by kind: general cursors first, then the compass-direction resize
		/// cursors, then the two-way and column or row resize cursors, ending with "all-scroll" and
		/// "hand".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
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
			new ValuesItem("hand", "hand")
		};
	}
	/// <summary>
	/// Does not implement IValuesResolver, and it is the only resolver here whose GetDependencies
	/// returns a non-null array.
	/// </summary>
	internal sealed class GroupClassThemeStylefontResolver: GroupClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Returns the static array itself, so a caller that writes into it changes the result for
		/// every instance of this resolver.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		/// <summary>
		/// A single-entry list naming "font".
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"font"
		};
	}
	/// <summary>
	/// Declares no keyword list; GetDependencies returns null.
	/// </summary>
	internal sealed class GroupClassThemeStylefont_familyResolver: GroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
        {
            return null;
		}
	}
	/// <summary>
	/// Declares no keyword list; GetDependencies returns null.
	/// </summary>
	internal sealed class GroupClassThemeStylefont_sizeResolver: GroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
        {
            return null;
		}
	}
	/// <summary>
	/// Offers four entries: the empty one, "normal", "italic" and "oblique".
	/// </summary>
	internal sealed class GroupClassThemeStylefont_styleResolver: GroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
		public string[] GetDependencies()
        {
            return null;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("italic", "italic"),
			new ValuesItem("oblique", "oblique")
		};
	}
	/// <summary>
	/// Offers three entries: the empty one, "normal" and "small-caps".
	/// </summary>
	internal sealed class GroupClassThemeStylefont_variantResolver: GroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
		public string[] GetDependencies()
        {
            return null;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("small-caps", "small-caps")
		};
	}
	/// <summary>
	/// Mixes named weights with numeric ones; the numeric weights are stored as strings, so the
	/// value paired with the name "700" is the string "700", not an integer.
	/// </summary>
	internal sealed class GroupClassThemeStylefont_weightResolver: GroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
		public string[] GetDependencies()
        {
            return null;
		}
		/// <summary>
		/// Fourteen entries: the empty one, four named weights, then the nine steps from "100" to
		/// "900".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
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
			new ValuesItem("900", "900")
		};
	}
	/// <summary>
	/// Each entry is a single keyword; no entry combines two decorations, and
	/// GetNonExclusiveValuesSupported answers false.
	/// </summary>
	internal sealed class GroupClassThemeStyletext_decorationResolver: GroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
		public string[] GetDependencies()
        {
            return null;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("underline", "underline"),
			new ValuesItem("overline", "overline"),
			new ValuesItem("line-through", "line-through"),
			new ValuesItem("blink", "blink")
		};
	}
	/// <summary>
	/// Declares no keyword list, so this property has no fixed choices here; GetDependencies
	/// returns null.
	/// </summary>
	internal sealed class GroupClassThemeStylecolorResolver: GroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
        {
            return null;
		}
	}
	/// <summary>
	/// Declares no keyword list; GetDependencies returns null.
	/// </summary>
	internal sealed class GroupClassThemeStyleletter_spacingResolver: GroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
        {
            return null;
		}
	}
	/// <summary>
	/// Offers five entries: the empty one, "left", "right", "center" and "justify".
	/// </summary>
	internal sealed class GroupClassThemeStyletext_alignResolver: GroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
		public string[] GetDependencies()
        {
            return null;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("left", "left"),
			new ValuesItem("right", "right"),
			new ValuesItem("center", "center"),
			new ValuesItem("justify", "justify")
		};
	}
	/// <summary>
	/// Declares no keyword list; GetDependencies returns null.
	/// </summary>
	internal sealed class GroupClassThemeStyletext_indentResolver: GroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
        {
            return null;
		}
	}
	/// <summary>
	/// Offers five entries: the empty one, "none", and the three case-changing keywords.
	/// </summary>
	internal sealed class GroupClassThemeStyletext_transformResolver: GroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
		public string[] GetDependencies()
        {
            return null;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("capitalize", "capitalize"),
			new ValuesItem("uppercase", "uppercase"),
			new ValuesItem("lowercase", "lowercase")
		};
	}
	/// <summary>
	/// Offers nine entries, from "baseline" and the "sub" and "super" offsets to the top, middle
	/// and bottom positions.
	/// </summary>
	internal sealed class GroupClassThemeStylevertical_alignResolver: GroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
		public string[] GetDependencies()
        {
            return null;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("baseline", "baseline"),
			new ValuesItem("sub", "sub"),
			new ValuesItem("super", "super"),
			new ValuesItem("top", "top"),
			new ValuesItem("text-top", "text-top"),
			new ValuesItem("middle", "middle"),
			new ValuesItem("bottom", "bottom"),
			new ValuesItem("text-bottom", "text-bottom")
		};
	}
	/// <summary>
	/// Declares no keyword list; GetDependencies returns null.
	/// </summary>
	internal sealed class GroupClassThemeStyleword_spacingResolver: GroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
        {
            return null;
		}
	}
	/// <summary>
	/// Offers three entries: the empty one, "clip" and "ellipsis".
	/// </summary>
	internal sealed class GroupClassThemeStyletext_overflowResolver: GroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
		public string[] GetDependencies()
        {
            return null;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("clip", "clip"),
			new ValuesItem("ellipsis", "ellipsis")
		};
	}
	/// <summary>
	/// Declares no keyword list; it and the four resolvers after it add only a null-returning
	/// GetDependencies to the base class.
	/// </summary>
	internal sealed class GroupClassThemeStyletext_shadowResolver: GroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
        {
            return null;
		}
	}
	/// <summary>
	/// Declares no keyword list; GetDependencies returns null.
	/// </summary>
	internal sealed class GroupClassThemeStyleh_shadowResolver: GroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
        {
            return null;
		}
	}
	/// <summary>
	/// Declares no keyword list; GetDependencies returns null.
	/// </summary>
	internal sealed class GroupClassThemeStylev_shadowResolver: GroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
        {
            return null;
		}
	}
	/// <summary>
	/// Declares no keyword list; GetDependencies returns null.
	/// </summary>
	internal sealed class GroupClassThemeStyleblurResolver: GroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
        {
            return null;
		}
	}
	/// <summary>
	/// Declares no keyword list; GetDependencies returns null.
	/// </summary>
	internal sealed class GroupClassThemeStyleshadow_colorResolver: GroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
        {
            return null;
		}
	}
	/// <summary>
	/// Like the other listless resolvers, adds only GetDependencies, returning null, and implements
	/// no IValuesResolver, so it offers no fixed choices.
	/// </summary>
	internal sealed class GroupClassThemeStylecustomCssPropertiesResolver: GroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
        {
            return null;
		}
	}
}
