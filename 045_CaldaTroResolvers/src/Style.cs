/*
 * Declares one small resolver class per style property, each deriving from
 * ActionGroupClassThemeStyleResourceResolverBase and holding only static, fixed data. Sixteen of
 * them also implement IValuesResolver. Each of those keeps a static table of ValuesItem entries,
 * returns that table from GetValues, and passes it, with the caller's name or value, to the
 * inherited GetValue and GetName helpers, so the matching rule lives in the base class. Every
 * class answers GetDependencies: most return null, and the margin, padding and font resolvers
 * return a static list of property names. There is no instance state, so the methods can be called
 * in any order.
 */
using System.Collections.Generic;

using Jalnora.Common.Framework.Command;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers.Errors;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.PropertyValuesResolvers;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Parts;
using CaldaTro.Common;
using CaldaTro.Common.Interfaces;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Toolbox;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Resources.Themes;

namespace CaldaTro.Resolvers
{
/// <summary>
/// Offers a fixed list of options; both strings of each entry are the same text, so a name and its
/// stored value are identical (for example "left" maps to "left").
/// </summary>
internal sealed class ActionGroupClassThemeStylefloatResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// Shared by every instance because it is static, and GetValues hands out this same array, so
	/// callers must treat it as read-only or every later lookup would see their change. Like every
	/// values table in this file, it starts with an entry whose two strings are empty.
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
	{
		new ValuesItem("", ""),
		new ValuesItem("none", "none"),
		new ValuesItem("left", "left"),
		new ValuesItem("right", "right"),
	};

	/// <summary>
	/// Ignores propertyBag, so the list is the same for any bag, including null, and keeps the
	/// array order shown above.
	/// </summary>
	public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
	{
		return m_values;
	}
	
	/// <summary>
	/// Passes the same table that GetValues exposes, so a name is resolved only against options a
	/// caller could have listed; what happens for an unknown name is decided by the inherited
	/// GetValue.
	/// </summary>
	public object GetValueFromName(string name)
	{
		return GetValue(m_values, name);
	}

	/// <summary>
	/// The reverse of GetValueFromName over the same table. Because names and values are equal
	/// strings here, a round trip returns the text it started with for any listed entry.
	/// </summary>
	public string GetNameFromValue(object value)
	{
		return GetName(m_values, value);
	}
	
	/// <summary>
	/// A constant false, independent of the table and of any property bag.
	/// </summary>
	public bool GetNonExclusiveValuesSupported()
	{
		return false;
	}
	
	/// <summary>
	/// Null rather than an empty array, so callers must check for null before iterating.
	/// </summary>
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Same shape as the float resolver: a static option table, lookups delegated to the base helpers,
/// and no dependencies.
/// </summary>
internal sealed class ActionGroupClassThemeStyleime_modeResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// Four non-empty options after the leading empty entry, listed in the order GetValues returns
	/// them.
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
	{
		new ValuesItem("", ""),
		new ValuesItem("auto", "auto"),
		new ValuesItem("active", "active"),
		new ValuesItem("inactive", "inactive"),
		new ValuesItem("disabled", "disabled"),
	};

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
}

/// <summary>
/// Derives from the base only and offers no option table, so it contributes no IValuesResolver
/// list; its only own member reports no dependencies.
/// </summary>
internal sealed class ActionGroupClassThemeStyleleftResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Unlike the single-side margin resolvers below, it reports the four side properties as its
/// dependencies.
/// </summary>
internal sealed class ActionGroupClassThemeStylemarginResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	/// <summary>
	/// Lists the side names in the order top, left, bottom, right. This array is returned by
	/// reference, so its contents are shared by all callers.
	/// </summary>
	private static string[] m_dependencies = new string[]
	{
		"margin_top",
		"margin_left",
		"margin_bottom",
		"margin_right",
	};

	/// <summary>
	/// Returns the shared static array itself, not a copy, so a caller that changed an element
	/// would change it for every later call.
	/// </summary>
	public string[] GetDependencies()
	{
		return m_dependencies;
	}
}

/// <summary>
/// One of the four side resolvers that the margin resolver names. It reports no dependencies of its
/// own.
/// </summary>
internal sealed class ActionGroupClassThemeStylemargin_bottomResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Like margin_bottom: no option table and a null dependency list.
/// </summary>
internal sealed class ActionGroupClassThemeStylemargin_leftResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Like margin_bottom: no option table and a null dependency list.
/// </summary>
internal sealed class ActionGroupClassThemeStylemargin_rightResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Like margin_bottom: no option table and a null dependency list.
/// </summary>
internal sealed class ActionGroupClassThemeStylemargin_topResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// A fixed-option resolver whose table holds four keywords after the empty first entry.
/// </summary>
internal sealed class ActionGroupClassThemeStyleoverflowResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// "auto" comes last, so it is also the last item GetValues yields.
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
	{
		new ValuesItem("", ""),
		new ValuesItem("visible", "visible"),
		new ValuesItem("hidden", "hidden"),
		new ValuesItem("scroll", "scroll"),
		new ValuesItem("auto", "auto"),
	};

	/// <summary>
	/// Returns the static array directly and never reads propertyBag.
	/// </summary>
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
}

/// <summary>
/// Reports a dependency list that includes the name "padding" itself along with the four side
/// names.
/// </summary>
internal sealed class ActionGroupClassThemeStylepaddingResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	/// <summary>
	/// Five names, which differs from the margin list: "padding" comes first and the sides follow
	/// in the order top, left, right, bottom.
	/// </summary>
	private static string[] m_dependencies = new string[]
	{
		"padding",
		"padding_top",
		"padding_left",
		"padding_right",
		"padding_bottom",
	};

	/// <summary>
	/// Returns the shared array itself, so callers see these five names in exactly this order.
	/// </summary>
	public string[] GetDependencies()
	{
		return m_dependencies;
	}
}

/// <summary>
/// Named by the padding resolver's dependency list. It reports no dependencies of its own.
/// </summary>
internal sealed class ActionGroupClassThemeStylepadding_bottomResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Like padding_bottom: no option table and a null dependency list.
/// </summary>
internal sealed class ActionGroupClassThemeStylepadding_leftResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Like padding_bottom: no option table and a null dependency list.
/// </summary>
internal sealed class ActionGroupClassThemeStylepadding_rightResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Like padding_bottom: no option table and a null dependency list.
/// </summary>
internal sealed class ActionGroupClassThemeStylepadding_topResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Fixed-option resolver. Its table includes "inherit" as an ordinary option string next to the
/// four position keywords.
/// </summary>
internal sealed class ActionGroupClassThemeStylepositionResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// Six entries in all, counting the empty first one.
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
	{
		new ValuesItem("", ""),
		new ValuesItem("static", "static"),
		new ValuesItem("relative", "relative"),
		new ValuesItem("absolute", "absolute"),
		new ValuesItem("fixed", "fixed"),
		new ValuesItem("inherit", "inherit"),
	};

	public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
	{
		return m_values;
	}
	
	/// <summary>
	/// Delegates to the base GetValue with this class's own table, so only these six strings can be
	/// matched here.
	/// </summary>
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
}

/// <summary>
/// Has no option table and reports null dependencies, the same as left and top.
/// </summary>
internal sealed class ActionGroupClassThemeStylerightResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Has no option table and reports null dependencies.
/// </summary>
internal sealed class ActionGroupClassThemeStyletopResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Has no option table and reports null dependencies, so any accepted form of its value is set by
/// the base class, not here.
/// </summary>
internal sealed class ActionGroupClassThemeStylez_indexResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Fixed-option resolver with "inherit" placed before the visible, hidden and collapse keywords.
/// </summary>
internal sealed class ActionGroupClassThemeStylevisibilityResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// The array order is kept by GetValues, so "inherit" is the first option after the empty
	/// entry.
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
	{
		new ValuesItem("", ""),
		new ValuesItem("inherit", "inherit"),
		new ValuesItem("visible", "visible"),
		new ValuesItem("hidden", "hidden"),
		new ValuesItem("collapse", "collapse"),
	};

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
}

/// <summary>
/// Each of the six size resolvers, from height through min_width, only reports null dependencies.
/// </summary>
internal sealed class ActionGroupClassThemeStyleheightResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Has no option table and reports null dependencies, like height.
/// </summary>
internal sealed class ActionGroupClassThemeStylemax_heightResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Has no option table and reports null dependencies, like height.
/// </summary>
internal sealed class ActionGroupClassThemeStylemin_heightResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Has no option table and reports null dependencies, like height.
/// </summary>
internal sealed class ActionGroupClassThemeStylewidthResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Has no option table and reports null dependencies, like height.
/// </summary>
internal sealed class ActionGroupClassThemeStylemax_widthResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Has no option table and reports null dependencies, like height.
/// </summary>
internal sealed class ActionGroupClassThemeStylemin_widthResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Holds the largest option table after the cursor resolver. Lookups in both directions still go
/// through the inherited helpers.
/// </summary>
internal sealed class ActionGroupClassThemeStyledisplayResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// Eighteen entries including the empty one. "none" is placed last rather than next to the
	/// other general keywords, and that placement is kept in the order GetValues returns.
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
	{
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
		new ValuesItem("none", "none"),
	};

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
}

/// <summary>
/// Has no option table and reports null dependencies.
/// </summary>
internal sealed class ActionGroupClassThemeStylelist_style_imageResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Fixed-option resolver with just two keywords after the empty entry.
/// </summary>
internal sealed class ActionGroupClassThemeStylelist_style_positionResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// Three entries, so the only names GetValueFromName is asked to match against here are "",
	/// "inside" and "outside".
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
	{
		new ValuesItem("", ""),
		new ValuesItem("inside", "inside"),
		new ValuesItem("outside", "outside"),
	};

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
}

/// <summary>
/// Fixed-option resolver for list item markers.
/// </summary>
internal sealed class ActionGroupClassThemeStylelist_style_typeResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// The table ends at "lower-alpha", so any other marker name is not in this list and is left
	/// for the inherited GetValue to handle.
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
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
}

/// <summary>
/// Fixed-option resolver with three keywords after the empty entry.
/// </summary>
internal sealed class ActionGroupClassThemeStylewhite_spaceResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// Only "normal", "pre" and "nowrap" are offered, in this order.
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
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
}

/// <summary>
/// The class name keeps its leading underscore. The class itself is the same values-resolver
/// pattern as the others.
/// </summary>
internal sealed class ActionGroupClassThemeStyle_moz_box_sizingResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// Three box keywords follow the empty entry.
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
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
}

/// <summary>
/// The largest option table in the file. The pattern is unchanged: static table, inherited lookups,
/// no dependencies.
/// </summary>
internal sealed class ActionGroupClassThemeStylecursorResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// Thirty-four entries including the empty one, ending with "hand" after "all-scroll". All of
	/// them are returned together by GetValues, with no filtering by property bag.
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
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
	/// The propertyBag argument is not read, so the full cursor list comes back every time.
	/// </summary>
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
}

/// <summary>
/// Reports a dependency list that contains only its own name, "font".
/// </summary>
internal sealed class ActionGroupClassThemeStylefontResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	/// <summary>
	/// A single-element array. It is shared and returned by reference like the margin and padding
	/// lists.
	/// </summary>
	private static string[] m_dependencies = new string[]
	{
		"font",
	};

	/// <summary>
	/// Returns the one-name array above, not null, so callers iterating dependencies get exactly
	/// one name.
	/// </summary>
	public string[] GetDependencies()
	{
		return m_dependencies;
	}
}

/// <summary>
/// Has no option table and reports null dependencies, so the font family is not checked against a
/// list here.
/// </summary>
internal sealed class ActionGroupClassThemeStylefont_familyResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Has no option table and reports null dependencies.
/// </summary>
internal sealed class ActionGroupClassThemeStylefont_sizeResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Fixed-option resolver with three keywords after the empty entry.
/// </summary>
internal sealed class ActionGroupClassThemeStylefont_styleResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// normal, italic and oblique, in this order.
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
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
}

/// <summary>
/// Fixed-option resolver with two keywords after the empty entry.
/// </summary>
internal sealed class ActionGroupClassThemeStylefont_variantResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// Three entries in all: the empty one, "normal" and "small-caps".
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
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
}

/// <summary>
/// Fixed-option resolver whose table mixes keywords with numeric weights.
/// </summary>
internal sealed class ActionGroupClassThemeStylefont_weightResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// The weights "100" to "900" are stored as strings, not integers, so the value
	/// GetNameFromValue receives for one of them is matched against these string entries by the
	/// inherited GetName.
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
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
		return GetValue(m_values, name);
	}

	/// <summary>
	/// Uses the same table as GetValueFromName, so for example the name "700" resolves to the value
	/// "700" and back again.
	/// </summary>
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
}

/// <summary>
/// Fixed-option resolver with five decoration keywords after the empty entry.
/// </summary>
internal sealed class ActionGroupClassThemeStyletext_decorationResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// Each keyword is a separate entry, and GetNonExclusiveValuesSupported below returns false,
	/// like every other resolver in this file.
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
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
}

/// <summary>
/// Has no option table and reports null dependencies, so color text is not restricted to a list
/// here.
/// </summary>
internal sealed class ActionGroupClassThemeStylecolorResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Has no option table and reports null dependencies.
/// </summary>
internal sealed class ActionGroupClassThemeStyleletter_spacingResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

/// <summary>
/// Fixed-option resolver with four alignment keywords after the empty entry.
/// </summary>
internal sealed class ActionGroupClassThemeStyletext_alignResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
{
	/// <summary>
	/// left, right, center and justify, in that order after "".
	/// </summary>
	private static ValuesItem[] m_values = new ValuesItem[]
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
}

/// <summary>
/// The last resolver in the file. It has no option table and reports null dependencies, like the
/// other free-form properties.
/// </summary>
internal sealed class ActionGroupClassThemeStyletext_indentResolver : ActionGroupClassThemeStyleResourceResolverBase
{
	public string[] GetDependencies()
	{
		return null;
	}
}

}
