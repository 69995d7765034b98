/*
 * Defines one resolver per style property, each derived from
 * MessagesClassThemeStyleResourceResolverBase. Resolvers with a fixed set of choices also
 * implement IValuesResolver and keep a static table of ValuesItem pairs, which they pass to the
 * base helpers GetValue and GetName to turn a name into a value and back. Every table starts with
 * an empty entry and repeats each string as both name and value, so the tables add no translation
 * between the two. Resolvers without a table only supply GetDependencies, and of all resolvers
 * here only the font one returns a non-null dependency array.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Offers a fixed choice list: its table is the only state, and every IValuesResolver member
    /// reads it or returns a constant.
    /// </summary>
    internal sealed class MessagesClassThemeStylelist_style_typeResolver : MessagesClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Built once, when the type is first initialized, and shared by all instances; the
        /// declared order is the order GetValues hands out, so reordering entries changes what
        /// callers enumerate.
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
new ValuesItem("lower-alpha", "lower-alpha")
        };

        /// <summary>
        /// The property bag is ignored, so the list is the same whatever the current property
        /// values are; the static array itself is returned, not a copy.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// The lookup is done by the base GetValue over this resolver's own table, so only strings
        /// present in m_values can be resolved here.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        /// <summary>
        /// Reverse of GetValueFromName through the base GetName; because names and values are the
        /// same strings, a value that was matched should come back as the identical string.
        /// </summary>
        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        /// <summary>
        /// Constant false: nothing in this class marks its entries as combinable.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Null here, unlike the font resolver's array, means this resolver names no other property
        /// it depends on.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Same pattern as the list-style resolver, with a short three-option table after the empty
    /// entry; adding an option only needs a new ValuesItem line.
    /// </summary>
    internal sealed class MessagesClassThemeStylewhite_spaceResolver : MessagesClassThemeStyleResourceResolverBase, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[]
              {
                new ValuesItem("", ""),
new ValuesItem("normal", "normal"),
new ValuesItem("pre", "pre"),
new ValuesItem("nowrap", "nowrap")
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
    /// Its table holds three sizing keywords after the empty entry; the members below behave
    /// exactly as in the other table-backed resolvers.
    /// </summary>
    internal sealed class MessagesClassThemeStyle_moz_box_sizingResolver : MessagesClassThemeStyleResourceResolverBase, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[]
              {
                new ValuesItem("", ""),
new ValuesItem("content-box", "content-box"),
new ValuesItem("border-box", "border-box"),
new ValuesItem("padding-box", "padding-box")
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
    /// Largest table in this file; entries are listed in plain declaration order, so GetValues
    /// returns them in that order and not sorted.
    /// </summary>
    internal sealed class MessagesClassThemeStylecursorResolver : MessagesClassThemeStyleResourceResolverBase, IValuesResolver
    {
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
new ValuesItem("hand", "hand")
        };

        /// <summary>
        /// Returns the full cursor table unchanged, regardless of the bag passed in.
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
    /// Declares only GetDependencies and no values table; it is the one resolver in this file whose
    /// dependency answer is not null.
    /// </summary>
    internal sealed class MessagesClassThemeStylefontResolver : MessagesClassThemeStyleResourceResolverBase
    {
        /// <summary>
        /// Static, so each call to GetDependencies returns this same array instance holding the
        /// single string "font".
        /// </summary>
        private static string[] m_dependencies = 
            {
"font"
};

        /// <summary>
        /// Callers get the shared array by reference rather than a fresh one per call.
        /// </summary>
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }

    /// <summary>
    /// Supplies no table and does not list IValuesResolver in its own declaration; its only member
    /// returns null for dependencies.
    /// </summary>
    internal sealed class MessagesClassThemeStylefont_familyResolver : MessagesClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Same shape as the font-family resolver: no fixed choices here and no dependencies.
    /// </summary>
    internal sealed class MessagesClassThemeStylefont_sizeResolver : MessagesClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Table-backed resolver with three style keywords after the empty entry; lookups go through
    /// the base helpers like the others.
    /// </summary>
    internal sealed class MessagesClassThemeStylefont_styleResolver : MessagesClassThemeStyleResourceResolverBase, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[]
              {
                new ValuesItem("", ""),
new ValuesItem("normal", "normal"),
new ValuesItem("italic", "italic"),
new ValuesItem("oblique", "oblique")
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
    /// Smallest kind of table besides text-overflow: the empty entry plus two keywords.
    /// </summary>
    internal sealed class MessagesClassThemeStylefont_variantResolver : MessagesClassThemeStyleResourceResolverBase, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[]
              {
                new ValuesItem("", ""),
new ValuesItem("normal", "normal"),
new ValuesItem("small-caps", "small-caps")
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
    /// Mixes keyword and numeric weights in one table, all of them stored as strings.
    /// </summary>
    internal sealed class MessagesClassThemeStylefont_weightResolver : MessagesClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// The numeric weights are strings such as "400", not integers, so a lookup by value that
        /// holds the number 400 rather than the string is not an item in this table.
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
new ValuesItem("900", "900")
        };

        /// <summary>
        /// Hands out keywords first, then the numeric strings from "100" to "900", following
        /// declaration order.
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
    /// Table-backed resolver for decoration keywords; like the others it reports no combinable
    /// values, so each entry stands alone.
    /// </summary>
    internal sealed class MessagesClassThemeStyletext_decorationResolver : MessagesClassThemeStyleResourceResolverBase, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[]
              {
                new ValuesItem("", ""),
new ValuesItem("none", "none"),
new ValuesItem("underline", "underline"),
new ValuesItem("overline", "overline"),
new ValuesItem("line-through", "line-through"),
new ValuesItem("blink", "blink")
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
    /// Has no fixed list of choices in this file; its only member reports no dependencies.
    /// </summary>
    internal sealed class MessagesClassThemeStylecolorResolver : MessagesClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Same minimal shape as the color resolver: a single GetDependencies returning null.
    /// </summary>
    internal sealed class MessagesClassThemeStyleletter_spacingResolver : MessagesClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Four alignment keywords after the empty entry, resolved through the base GetValue and
    /// GetName.
    /// </summary>
    internal sealed class MessagesClassThemeStyletext_alignResolver : MessagesClassThemeStyleResourceResolverBase, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[]
              {
                new ValuesItem("", ""),
new ValuesItem("left", "left"),
new ValuesItem("right", "right"),
new ValuesItem("center", "center"),
new ValuesItem("justify", "justify")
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
    /// No values table; only a null dependency answer is defined here.
    /// </summary>
    internal sealed class MessagesClassThemeStyletext_indentResolver : MessagesClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Its table holds the empty entry, "none" and three case keywords, handled like every other
    /// table-backed resolver.
    /// </summary>
    internal sealed class MessagesClassThemeStyletext_transformResolver : MessagesClassThemeStyleResourceResolverBase, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[]
              {
                new ValuesItem("", ""),
new ValuesItem("none", "none"),
new ValuesItem("capitalize", "capitalize"),
new ValuesItem("uppercase", "uppercase"),
new ValuesItem("lowercase", "lowercase")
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
    /// Eight alignment keywords after the empty entry; the members below mirror those of the other
    /// table-backed resolvers.
    /// </summary>
    internal sealed class MessagesClassThemeStylevertical_alignResolver : MessagesClassThemeStyleResourceResolverBase, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[]
              {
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
    /// Another resolver without a table, defining just GetDependencies.
    /// </summary>
    internal sealed class MessagesClassThemeStyleword_spacingResolver : MessagesClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Two keywords after the empty entry; because GetValues returns the static array, every call
    /// sees the same three items.
    /// </summary>
    internal sealed class MessagesClassThemeStyletext_overflowResolver : MessagesClassThemeStyleResourceResolverBase, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[]
              {
                new ValuesItem("", ""),
new ValuesItem("clip", "clip"),
new ValuesItem("ellipsis", "ellipsis")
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
    /// No choice list or dependencies here; any value handling comes only through the base class.
    /// </summary>
    internal sealed class MessagesClassThemeStyletext_shadowResolver : MessagesClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Minimal resolver: one member, which returns null.
    /// </summary>
    internal sealed class MessagesClassThemeStyleh_shadowResolver : MessagesClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Same minimal form as the h_shadow resolver beside it.
    /// </summary>
    internal sealed class MessagesClassThemeStylev_shadowResolver : MessagesClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Defines only a GetDependencies that names nothing.
    /// </summary>
    internal sealed class MessagesClassThemeStyleblurResolver : MessagesClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// No table of values; dependencies are reported as null.
    /// </summary>
    internal sealed class MessagesClassThemeStyleshadow_colorResolver : MessagesClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Last resolver in the file, with the same single null-returning member as the other resolvers
    /// that have no table.
    /// </summary>
    internal sealed class MessagesClassThemeStylecustomCssPropertiesResolver : MessagesClassThemeStyleResourceResolverBase
    {
        /// <summary>
        /// Null rather than an empty array, matching every other resolver here except the font one.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
