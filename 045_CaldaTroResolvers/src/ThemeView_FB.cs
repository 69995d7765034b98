/*
 * Supplies the fixed keyword choices and dependency lists that the editor's theme-style resolvers
 * report, one sealed class per style property. Classes implementing IValuesResolver each keep a
 * private static table of ValuesItem pairs: GetValues hands back that table, and the name and
 * value lookups pass it to the inherited GetValue and GetName helpers of
 * TabClassThemeStyleResourceResolverBase. Classes that only derive from the base declare no table
 * and add nothing beyond GetDependencies. Each table holds only static data and no resolver keeps
 * instance state, so calls can come in any order.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Resolver for the list style type keywords, built on the common pattern that the later
    /// table-backed classes in this file copy member for member, each with its own table.
    /// </summary>
    internal sealed class TabClassThemeStylelist_style_typeResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
        /// <summary>
        /// The propertyBag argument is never read, so the same static array instance comes back for
        /// every bag and the list never varies with other property values; entries are enumerated
        /// in initializer order.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Hands the lookup to the base class together with this class's own table. Its behaviour
        /// on an unknown or null name comes from that base helper, not from this class.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return base.GetValue(m_values, name);
        }

        /// <summary>
        /// Reverse of GetValueFromName, again handing the work to the base helper with this class's
        /// table. Every pair in the table repeats one string in both slots, so a name and its value
        /// always read the same.
        /// </summary>
        public string GetNameFromValue(object value)
        {
            return base.GetName(m_values, value);
        }

        /// <summary>
        /// Returns a constant false. The same constant appears in every resolver in this file that
        /// supplies a table.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns null rather than an empty array, so callers must handle null; of all the
        /// resolvers in this file, only the font resolver returns a non-null list.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }

        /// <summary>
        /// Each table here opens with a pair of two empty strings ahead of the keyword pairs.
        /// Adding, removing or reordering pairs changes what GetValues lists and which strings the
        /// lookups can match.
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
            new ValuesItem("lower-alpha", "lower-alpha")
        };
    }
    /// <summary>
    /// Resolver for white-space choices, using the same table-backed pattern as the list style type
    /// resolver.
    /// </summary>
    internal sealed class TabClassThemeStylewhite_spaceResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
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

        /// <summary>
        /// Four pairs: the empty pair followed by normal, pre and nowrap.
        /// </summary>
        private static ValuesItem[] m_values =
        {
            new ValuesItem("", ""),
            new ValuesItem("normal", "normal"),
            new ValuesItem("pre", "pre"),
            new ValuesItem("nowrap", "nowrap")
        };
    }
    /// <summary>
    /// Resolver for the box sizing property, following the same table-backed pattern.
    /// </summary>
    internal sealed class TabClassThemeStyle_moz_box_sizingResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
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

        /// <summary>
        /// The empty pair followed by content-box, border-box and padding-box.
        /// </summary>
        private static ValuesItem[] m_values =
        {
            new ValuesItem("", ""),
            new ValuesItem("content-box", "content-box"),
            new ValuesItem("border-box", "border-box"),
            new ValuesItem("padding-box", "padding-box")
        };
    }
    /// <summary>
    /// Resolver for cursor choices; apart from its larger table it matches the other table-backed
    /// resolvers.
    /// </summary>
    internal sealed class TabClassThemeStylecursorResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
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

        /// <summary>
        /// The largest table in this file, with 34 pairs counting the leading empty one. The
        /// directional resize keywords are listed as separate single entries, in line with the
        /// false return from GetNonExclusiveValuesSupported.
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
            new ValuesItem("hand", "hand")
        };
    }
    /// <summary>
    /// Derives only from the base class and declares no value table, so it offers no fixed keyword
    /// list. It is the one resolver in this file whose GetDependencies returns a non-null result.
    /// </summary>
    internal sealed class TabClassThemeStylefontResolver : TabClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// A one-element array naming "font". GetDependencies returns this shared static instance
        /// itself on every call rather than building a new array.
        /// </summary>
        private static string[] m_dependencies =
        {
            "font"
        };
    }
    /// <summary>
    /// Like the other base-only resolvers below, adds no table and reports null dependencies.
    /// </summary>
    internal sealed class TabClassThemeStylefont_familyResolver : TabClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// Base-only resolver with no keyword table; GetDependencies returns null.
    /// </summary>
    internal sealed class TabClassThemeStylefont_sizeResolver : TabClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// Table-backed resolver for font style keywords.
    /// </summary>
    internal sealed class TabClassThemeStylefont_styleResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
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

        /// <summary>
        /// The empty pair followed by normal, italic and oblique.
        /// </summary>
        private static ValuesItem[] m_values =
        {
            new ValuesItem("", ""),
            new ValuesItem("normal", "normal"),
            new ValuesItem("italic", "italic"),
            new ValuesItem("oblique", "oblique")
        };
    }
    /// <summary>
    /// Table-backed resolver for font variant keywords.
    /// </summary>
    internal sealed class TabClassThemeStylefont_variantResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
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

        /// <summary>
        /// The shortest table here: three pairs, namely the empty one, normal and small-caps.
        /// </summary>
        private static ValuesItem[] m_values =
        {
            new ValuesItem("", ""),
            new ValuesItem("normal", "normal"),
            new ValuesItem("small-caps", "small-caps")
        };
    }
    /// <summary>
    /// Table-backed resolver for font weight choices.
    /// </summary>
    internal sealed class TabClassThemeStylefont_weightResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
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

        /// <summary>
        /// The numeric weights 100 to 900 sit in both slots as strings, not numbers, so a lookup
        /// matches them by their text just as it matches the word entries like bold.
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
            new ValuesItem("900", "900")
        };
    }
    /// <summary>
    /// Table-backed resolver for text decoration keywords.
    /// </summary>
    internal sealed class TabClassThemeStyletext_decorationResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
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

        /// <summary>
        /// Six pairs; since GetNonExclusiveValuesSupported returns false, each entry is one keyword
        /// on its own.
        /// </summary>
        private static ValuesItem[] m_values =
        {
            new ValuesItem("", ""),
            new ValuesItem("none", "none"),
            new ValuesItem("underline", "underline"),
            new ValuesItem("overline", "overline"),
            new ValuesItem("line-through", "line-through"),
            new ValuesItem("blink", "blink")
        };
    }
    /// <summary>
    /// Base-only resolver: no keyword table, and GetDependencies returns null.
    /// </summary>
    internal sealed class TabClassThemeStylecolorResolver : TabClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// Base-only resolver with no table and null dependencies.
    /// </summary>
    internal sealed class TabClassThemeStyleletter_spacingResolver : TabClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// Table-backed resolver for horizontal text alignment keywords.
    /// </summary>
    internal sealed class TabClassThemeStyletext_alignResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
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

        /// <summary>
        /// The empty pair followed by left, right, center and justify.
        /// </summary>
        private static ValuesItem[] m_values =
        {
            new ValuesItem("", ""),
            new ValuesItem("left", "left"),
            new ValuesItem("right", "right"),
            new ValuesItem("center", "center"),
            new ValuesItem("justify", "justify")
        };
    }
    /// <summary>
    /// Base-only resolver with no table and null dependencies.
    /// </summary>
    internal sealed class TabClassThemeStyletext_indentResolver : TabClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// Table-backed resolver for text transform keywords.
    /// </summary>
    internal sealed class TabClassThemeStyletext_transformResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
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

        /// <summary>
        /// The empty pair, then none, capitalize, uppercase and lowercase.
        /// </summary>
        private static ValuesItem[] m_values =
        {
            new ValuesItem("", ""),
            new ValuesItem("none", "none"),
            new ValuesItem("capitalize", "capitalize"),
            new ValuesItem("uppercase", "uppercase"),
            new ValuesItem("lowercase", "lowercase")
        };
    }
    /// <summary>
    /// Table-backed resolver for vertical alignment keywords.
    /// </summary>
    internal sealed class TabClassThemeStylevertical_alignResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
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

        /// <summary>
        /// Nine pairs counting the empty one, listed in initializer order from baseline to
        /// text-bottom.
        /// </summary>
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
            new ValuesItem("text-bottom", "text-bottom")
        };
    }
    /// <summary>
    /// Base-only resolver: no table, null dependencies.
    /// </summary>
    internal sealed class TabClassThemeStyleword_spacingResolver : TabClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// Table-backed resolver for text overflow keywords.
    /// </summary>
    internal sealed class TabClassThemeStyletext_overflowResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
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

        /// <summary>
        /// The empty pair followed by clip and ellipsis.
        /// </summary>
        private static ValuesItem[] m_values =
        {
            new ValuesItem("", ""),
            new ValuesItem("clip", "clip"),
            new ValuesItem("ellipsis", "ellipsis")
        };
    }
    /// <summary>
    /// This and the next four shadow-related resolvers are base-only, each with no keyword table
    /// and a null dependency list.
    /// </summary>
    internal sealed class TabClassThemeStyletext_shadowResolver : TabClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// Base-only resolver, as described for the text shadow resolver.
    /// </summary>
    internal sealed class TabClassThemeStyleh_shadowResolver : TabClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// Base-only resolver, as described for the text shadow resolver.
    /// </summary>
    internal sealed class TabClassThemeStylev_shadowResolver : TabClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// Base-only resolver, as described for the text shadow resolver.
    /// </summary>
    internal sealed class TabClassThemeStyleblurResolver : TabClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// Base-only resolver, as described for the text shadow resolver.
    /// </summary>
    internal sealed class TabClassThemeStyleshadow_colorResolver : TabClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// The last resolver in the file, also base-only: it declares no value table, and
    /// GetDependencies returns null.
    /// </summary>
    internal sealed class TabClassThemeStylecustomCssPropertiesResolver : TabClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
