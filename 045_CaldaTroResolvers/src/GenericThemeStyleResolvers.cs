/*
 * Declares one sealed resolver per theme style property, each built on
 * GenericThemeStyleResourceResolverBase. Properties with a closed keyword set also implement
 * IValuesResolver: a static ValuesItem table feeds GetValues, and name/value conversion hands that
 * same table to the base class's GetValue and GetName. Free-form properties such as family, size,
 * color, spacing, indent, shadow parts and custom CSS add only GetDependencies. No resolver keeps
 * instance state, so every instance of a class shares its one table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Has no keyword table and no IValuesResolver, so it offers no fixed list of choices; all
    /// other behavior comes from the base class.
    /// </summary>
    internal sealed class GenericThemeStylefont_familyResolver : GenericThemeStyleResourceResolverBase
    {
        /// <summary>
        /// Returns null rather than an empty array, as every GetDependencies in this file does, so
        /// code reading it must accept null.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }

    }

    /// <summary>
    /// Free-form like the font family resolver: no table, only the null dependency list.
    /// </summary>
    internal sealed class GenericThemeStylefont_sizeResolver : GenericThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }

    }

    /// <summary>
    /// Offers a blank entry plus three keywords, so GetValues yields four items.
    /// </summary>
    internal sealed class GenericThemeStylefont_styleResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
    {
        #region Values List
        /// <summary>
        /// Static, so it is built once and shared by all instances. The first entry pairs an empty
        /// name with string.Empty, giving a blank choice. The rest use the same text as name and
        /// value, so "italic" maps to "italic" in both directions.
        /// </summary>
        private static ValuesItem[] m_values =
        {
			new ValuesItem("", string.Empty),
           new ValuesItem("normal", "normal"),
           new ValuesItem("italic", "italic"),
           new ValuesItem("oblique", "oblique"),
        };
        #endregion

        #region IValuesResolver Members

        /// <summary>
        /// The property bag is ignored, so the list never depends on other property values. The
        /// static array itself is returned on every call.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
                return m_values;
        }

        /// <summary>
        /// Delegates to the base class's GetValue with this class's table; the result for a name
        /// that is not in the table is decided there.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        /// <summary>
        /// The inverse of GetValueFromName over the same table. Names and values match, so a listed
        /// keyword passed through either method comes back unchanged.
        /// </summary>
        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        /// <summary>
        /// false means one entry is picked at a time and entries are never combined.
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

    /// <summary>
    /// Three entries: the blank item, "normal" and "small-caps".
    /// </summary>
    internal sealed class GenericThemeStylefont_variantResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
    {
        #region Values List
        /// <summary>
        /// Same layout as the other tables: the blank item first, then keywords whose name and
        /// value are identical.
        /// </summary>
        private static ValuesItem[] m_values =
        {
			new ValuesItem("", string.Empty),
           new ValuesItem("normal", "normal"),
           new ValuesItem("small-caps", "small-caps"),
        };
        #endregion

        #region IValuesResolver Members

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

        #endregion

        public string[] GetDependencies()
        {
                        return null;
        }
    }

    /// <summary>
    /// Fourteen entries: the blank item, four relative keywords and nine numeric weights from "100"
    /// to "900".
    /// </summary>
    internal sealed class GenericThemeStylefont_weightResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
    {
        #region Values List
        /// <summary>
        /// The numeric weights are stored as strings, not numbers, so picking "700" yields the
        /// string "700" from GetValueFromName.
        /// </summary>
        private static ValuesItem[] m_values =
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
           new ValuesItem("900", "900"),
        };
        #endregion

        #region IValuesResolver Members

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

        #endregion

        public string[] GetDependencies()
        {
                        return null;
        }
    }

    /// <summary>
    /// Six entries ending with "blink". Because GetNonExclusiveValuesSupported returns false,
    /// "underline" and "overline" cannot both be chosen from this list.
    /// </summary>
    internal sealed class GenericThemeStyletext_decorationResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
    {
        #region Values List
        private static ValuesItem[] m_values =
        {
			new ValuesItem("", string.Empty),
           new ValuesItem("none", "none"),
           new ValuesItem("underline", "underline"),
           new ValuesItem("overline", "overline"),
           new ValuesItem("line-through", "line-through"),
           new ValuesItem("blink", "blink"),
        };
        #endregion

        #region IValuesResolver Members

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
            // The single-choice rule holds here even though decoration keywords could in principle
            // be listed together.
            return false;
        }

        #endregion

        public string[] GetDependencies()
        {
                        return null;
        }
    }

    /// <summary>
    /// Color is free-form, so no table limits what may be entered.
    /// </summary>
    internal sealed class GenericThemeStylecolorResolver : GenericThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }

    }

    /// <summary>
    /// Letter spacing takes a free-form length, so only the null dependency list is added.
    /// </summary>
    internal sealed class GenericThemeStyleletter_spacingResolver : GenericThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }

    }

    /// <summary>
    /// Five entries: the blank item plus left, right, center and justify.
    /// </summary>
    internal sealed class GenericThemeStyletext_alignResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
    {
        #region Values List
        private static ValuesItem[] m_values =
        {
			new ValuesItem("", string.Empty),
           new ValuesItem("left", "left"),
           new ValuesItem("right", "right"),
           new ValuesItem("center", "center"),
           new ValuesItem("justify", "justify"),
        };
        #endregion

        #region IValuesResolver Members

        /// <summary>
        /// The same shared array is handed out on every call, just as in the other value-list
        /// resolvers.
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

        #endregion

        public string[] GetDependencies()
        {
                        return null;
        }
    }

    /// <summary>
    /// Indent is free-form like the spacing resolvers, with no keyword table.
    /// </summary>
    internal sealed class GenericThemeStyletext_indentResolver : GenericThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }

    }

    /// <summary>
    /// Five entries: the blank item plus none, capitalize, uppercase and lowercase.
    /// </summary>
    internal sealed class GenericThemeStyletext_transformResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
    {
        #region Values List
        private static ValuesItem[] m_values =
        {
			new ValuesItem("", string.Empty),
           new ValuesItem("none", "none"),
           new ValuesItem("capitalize", "capitalize"),
           new ValuesItem("uppercase", "uppercase"),
           new ValuesItem("lowercase", "lowercase"),
        };
        #endregion

        #region IValuesResolver Members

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

        #endregion

        public string[] GetDependencies()
        {
                        return null;
        }
    }

    /// <summary>
    /// The largest list after font weight, with nine entries: the blank item and eight positions
    /// from "baseline" to "text-bottom".
    /// </summary>
    internal sealed class GenericThemeStylevertical_alignResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
    {
        #region Values List
        /// <summary>
        /// Both "top" and "text-top", and both "bottom" and "text-bottom", are separate entries
        /// with their own values.
        /// </summary>
        private static ValuesItem[] m_values =
        {
			new ValuesItem("", string.Empty),
           new ValuesItem("baseline", "baseline"),
           new ValuesItem("sub", "sub"),
           new ValuesItem("super", "super"),
           new ValuesItem("top", "top"),
           new ValuesItem("text-top", "text-top"),
           new ValuesItem("middle", "middle"),
           new ValuesItem("bottom", "bottom"),
           new ValuesItem("text-bottom", "text-bottom"),
        };
        #endregion

        #region IValuesResolver Members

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

        #endregion

        public string[] GetDependencies()
        {
                        return null;
        }
    }

    /// <summary>
    /// Free-form, like the letter spacing resolver.
    /// </summary>
    internal sealed class GenericThemeStyleword_spacingResolver : GenericThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }

    }

    /// <summary>
    /// The smallest table, with three entries: the blank item, "clip" and "ellipsis".
    /// </summary>
    internal sealed class GenericThemeStyletext_overflowResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
    {
        #region Values List
        private static ValuesItem[] m_values =
        {
			new ValuesItem("", string.Empty),
           new ValuesItem("clip", "clip"),
           new ValuesItem("ellipsis", "ellipsis"),
        };
        #endregion

        #region IValuesResolver Members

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

        #endregion

        public string[] GetDependencies()
        {
                        return null;
        }
    }

    /// <summary>
    /// The combined shadow resolver is free-form. The parts below each have a resolver of their
    /// own.
    /// </summary>
    internal sealed class GenericThemeStyletext_shadowResolver : GenericThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }

    }

    /// <summary>
    /// One part of the shadow, resolved on its own with no keyword table.
    /// </summary>
    internal sealed class GenericThemeStyleh_shadowResolver : GenericThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }

    }

    /// <summary>
    /// The counterpart of the resolver above, with the same free-form shape.
    /// </summary>
    internal sealed class GenericThemeStylev_shadowResolver : GenericThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }

    }

    /// <summary>
    /// Blur is free-form, so it adds only the null dependency list.
    /// </summary>
    internal sealed class GenericThemeStyleblurResolver : GenericThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }

    }

    /// <summary>
    /// The shadow's color, free-form like the main color resolver.
    /// </summary>
    internal sealed class GenericThemeStyleshadow_colorResolver : GenericThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }

    }

    /// <summary>
    /// Custom CSS properties take arbitrary text, so no table applies and only GetDependencies is
    /// added.
    /// </summary>
    internal sealed class GenericThemeStylecustomCssPropertiesResolver : GenericThemeStyleResourceResolverBase
    {
        /// <summary>
        /// Like every resolver here, it declares no dependencies and returns null.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }

    }
}
