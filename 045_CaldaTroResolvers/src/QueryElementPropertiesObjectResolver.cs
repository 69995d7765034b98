/*
 * Supplies the per-property behaviour for a query element's property bag: each sealed class
 * handles one property and reports its default value, whether it is shown, whether it is read-only
 * and, for list properties, a fixed set of allowed entries. Every default is a constant written to
 * the out parameter, with true returned alongside it. Visibility is either fixed to false or
 * worked out by testing other properties in the bag with TypedCompare, where a result of 0 counts
 * as a match. Resolvers that test other properties return from GetDependencies exactly the
 * property names their IsVisible reads. Several hidden flags declared here, such as IsFilter,
 * FirstTreeLevel, IsNodeChildOfFiltersNode and IsOnlyAppearanceNode, are the inputs that the
 * visible resolvers test.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Filter type property: a single choice among six static entries, defaulting to "id_None". It
    /// is shown only for elements flagged as children of the filters node that are neither filters
    /// nor appearance-only.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementFilterTypeResolver : QueryElementPropertiesObjectResourceResolverBase, IValuesResolver, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// The default string equals the first argument of one m_values entry, so it lines up with
        /// the list GetValues exposes.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "id_None";
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden when TypedCompare matches the child-of-filters flag against false, or matches
            // the appearance-only flag against true. With the IsNodeChildOfFiltersNode default of
            // false, a fresh element therefore hides this property.
            if (TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", false) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0) return false;

            // Adds the IsFilter test. Visibility needs all three flags to miss: child-of-filters
            // true, IsFilter false and appearance-only false gives true, while switching IsFilter
            // to true gives false.
            if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0
                || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0) return false;

            return true;
        }

        #endregion

        #region IValuesResolver Members

        /// <summary>
        /// The property bag is ignored and the shared static array itself is returned, so every
        /// instance hands out the same object. Callers must not change it, because the lookups
        /// below read the same array.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {

            return m_values;

        }

        /// <summary>
        /// Uses GetValue over the same array GetValues returns, so name lookups only succeed for
        /// entries that are actually listed.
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
            return m_dependencies;
        }

        #endregion

        /// <summary>
        /// Static, so it is built once and shared by every instance. Its order is the order
        /// GetValues yields.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
                new ValuesItem("id_List", "List"),
                new ValuesItem("id_Ranges", "Ranges"),
                new ValuesItem("id_None", "None"),
                new ValuesItem("id_Ranking", "Ranking"),
                new ValuesItem("id_Maximun", "Maximum"),
                new ValuesItem("id_Minimun", "Minimum")
        };

        /// <summary>
        /// Each name here is read by IsVisible, and no other names are.
        /// </summary>
        private static string[] m_dependencies = new string[] 
        { 
            "QueryElementIsNodeChildOfFiltersNode",
            "QueryElementIsFilter",
            "QueryElementIsOnlyAppearanceNode"
        };
    }

    /// <summary>
    /// Group-by flag: hidden whatever the property bag holds, with a default of false.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementGroupByMeResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IVisibleResolver Members

        /// <summary>
        /// Returns null rather than an empty array, since the constant IsVisible reads no other
        /// property.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// First-tree-level flag, hidden and defaulting to true. The AxisType, FormatCanDragToPages,
    /// OrderType, OrderTypeValues, FormatFilterType and FormatShowedValues resolvers hide their own
    /// property when this compares equal to false, so its default keeps them eligible.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementFirstTreeLevelResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IVisibleResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Hidden flag that defaults to true and reads nothing from the property bag.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementNameIsValueDefaultResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IVisibleResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Hidden flag defaulting to true, with the same constant visibility and null dependencies as
    /// the name counterpart above.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementDscIsValueDefaultResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IVisibleResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Supplies only visibility, which is always false. With no IDefaultResolver implemented here,
    /// no default comes from this class.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementNameDefaultResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Like the name resolver above, it only hides the property and offers no default.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementDscDefaultResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Hidden flag whose default is false. Nothing in this file reads it.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementNameSetNameWasExecutedResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IVisibleResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Hidden flag defaulting to false. Its visibility is constant, so it reports no dependencies.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementDscSetDscWasExecutedResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IVisibleResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Hidden flag defaulting to false. The filter type resolver is hidden while it is false, and
    /// AxisType, FormatCanDragToPages, OrderType, OrderTypeValues and FormatFilterType are hidden
    /// while it is true, so changing it switches between those two groups.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementIsNodeChildOfFiltersNodeResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IVisibleResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Hidden flag with a false default and no inputs.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementAggregatedByIsDefinedByResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IVisibleResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Offers only a default of false, with no visibility or read-only member in this class.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementPercentageResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

        #region IResolver Members

        /// <summary>
        /// Null is returned even though the class has no IsVisible, so there are no names to
        /// report.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

	/// <summary>
	/// Declares no default, visibility, read-only or values member. Its only member returns null.
	/// </summary>
	internal sealed class QueryElementPropertiesObjectQueryElementCalculationGroupResolver : QueryElementPropertiesObjectResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Filter flag: defaults to false, is always read-only and always hidden. The filter type,
    /// ShowDomainDescriptions, AxisType and the format and order resolvers hide their own property
    /// when it is true.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementIsFilterResolver : QueryElementPropertiesObjectResourceResolverBase, IReadOnlyResolver, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

        #region IReadOnlyResolver Members

        /// <summary>
        /// Returns true for any bag, so this flag is never editable through this resolver.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IVisibleResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Sort direction of an order node: a single choice between two entries, defaulting to
    /// "Ascending".
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementOrderResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        #region IDefaultResolver Members
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Ascending";
            return true;
        }
        #endregion

        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden unless the order-node flag differs from false and the element is not
            // appearance-only. Example: IsOrderNode true with appearance-only false gives true;
            // IsOrderNode false gives false.
            if (TypedCompare(propertyBag, "QueryElementIsOrderNode", false) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0) return false;
            return true;

        }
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

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        #endregion


        /// <summary>
        /// Two static entries shared by all instances; the default "Ascending" is the first.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("Ascending", "Ascending"),
            new ValuesItem("Descending", "Descending")
        };

        /// <summary>
        /// Exactly the two flags that IsVisible reads.
        /// </summary>
        private static string[] m_dependencies = new string[] 
        { 
            "QueryElementIsOrderNode",
            "QueryElementIsOnlyAppearanceNode"
        };
    }

    /// <summary>
    /// Appearance-only flag, hidden and defaulting to false. Every conditional IsVisible in this
    /// file hides its property when this compares equal to true.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementIsOnlyAppearanceNodeResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }
        #endregion

        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        #endregion

        #region IVisibleResolver Members
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Data type: defaults to "Character", is always read-only and is never shown.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementDataTypeResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver, IReadOnlyResolver
    {
        #region IDefaultResolver Members
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Character";
            return true;
        }
        #endregion


        #region IReadOnlyResolver Members
        /// <summary>
        /// Constant true, whatever the bag holds.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }
        #endregion

        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        #endregion

        #region IVisibleResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Offers only a default of false.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementValuesResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }
        #endregion

        #region IResolver Members
        /// <summary>
        /// Null is returned, so there are no dependency names.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Show-domain-descriptions flag: defaults to true and is shown unless the element is an
    /// aggregation, a filter, an order node or appearance-only.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementShowDomainDescriptionsResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }
        #endregion

        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // A string comparison on the function type comes first. Example: FunctionType
            // "Aggregation" hides the property whatever the boolean flags hold.
            if (TypedCompare(propertyBag, "QueryElementFunctionType", "Aggregation") == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0) return false;

            // Filters and order nodes are hidden too, so visibility needs all four tests to miss.
            if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0) return false;

            return true;

        }
        #endregion

        #region IVisibleResolver Members
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        #endregion

        /// <summary>
        /// Mixes one string-valued property with three boolean flags, matching the four names
        /// IsVisible reads.
        /// </summary>
        private static string[] m_dependencies = new string[]
        {
            "QueryElementFunctionType",
            "QueryElementIsFilter",
            "QueryElementIsOrderNode",
            "QueryElementIsOnlyAppearanceNode"
        };

       
    }

    /// <summary>
    /// Axis placement: one of five static entries, defaulting to "Row".
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementAxisTypeResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        #region IDefaultResolver Members
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Row";
            return true;
        }
        #endregion

        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden for filters, order nodes, elements whose first-tree-level flag is false,
            // children of the filters node and appearance-only elements. Example: FirstTreeLevel
            // true with all other flags false gives true; FirstTreeLevel false gives false.
            if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0
                 || TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0) return false;

            return true;

        }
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

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        #endregion


        /// <summary>
        /// FormatCanDragToPages, OrderType, OrderTypeValues, FormatFilterType and
        /// FormatShowedValues test the chosen entry by these same strings, so renaming an entry
        /// changes their visibility.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("Row", "Row"),
            new ValuesItem("Column", "Column"),
            new ValuesItem("Page", "Page"),
            new ValuesItem("Data", "Data"),
            new ValuesItem("Hidden", "Hidden")
        };

        /// <summary>
        /// The five flags IsVisible tests, none of them AxisType itself.
        /// </summary>
        private static string[] m_dependencies = new string[] 
        { 
            "QueryElementIsFilter",
            "QueryElementIsOrderNode",
            "QueryElementFirstTreeLevel",
            "QueryElementIsNodeChildOfFiltersNode",
            "QueryElementIsOnlyAppearanceNode"
        };

        
    }

    /// <summary>
    /// Can-drag-to-pages flag: defaults to true and is shown only where AxisType is shown and the
    /// axis is not Page, Hidden or Data.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementFormatCanDragToPagesResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }
        #endregion
        
        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Same exclusion set as the AxisType resolver, so this property is never visible when
            // AxisType is hidden.
            if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0
                 || TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0) return false;

            // Adds the axis tests. Among the five listed axis entries only "Row" and "Column" keep
            // it visible. Example: a first-level element with no other flags on and AxisType
            // "Column" gives true; "Page" gives false.
            if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0
                 || TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementAxisType", "Page") == 0
                 || TypedCompare(propertyBag, "QueryElementAxisType", "Hidden") == 0
                 || TypedCompare(propertyBag, "QueryElementAxisType", "Data") == 0) return false;

            return true;

        }
        #endregion

        #region IVisibleResolver Members
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        #endregion

        /// <summary>
        /// Includes QueryElementAxisType, because the second test reads the axis value.
        /// </summary>
        private static string[] m_dependencies = new string[]
        {
            "QueryElementIsFilter",
            "QueryElementIsOrderNode",
            "QueryElementFirstTreeLevel",
            "QueryElementIsNodeChildOfFiltersNode",
            "QueryElementIsOnlyAppearanceNode",
            "QueryElementAxisType"
        };

       
    }

    /// <summary>
    /// Order type: one of four static entries, defaulting to "None".
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementOrderTypeResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        #region IDefaultResolver Members
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "None";
            return true;
        }
        #endregion

        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Same base exclusions as AxisType, so this is hidden whenever AxisType is hidden.
            if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0
                 || TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0) return false;

            // Further hides it on the Data and Hidden axes. Unlike FormatCanDragToPages, "Page"
            // keeps it visible: AxisType "Page" with the flags clear gives true.
            if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0
                 || TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementAxisType", "Data") == 0
                 || TypedCompare(propertyBag, "QueryElementAxisType", "Hidden") == 0) return false;

            return true;

        }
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

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        #endregion


        /// <summary>
        /// "Custom" here is the string OrderTypeValues checks before it shows itself.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("None", "None"),
            new ValuesItem("Ascending", "Ascending"),
            new ValuesItem("Descending", "Descending"),
            new ValuesItem("Custom", "Custom")
        };

        /// <summary>
        /// Names the flags from the base exclusions plus the axis property read by the second test.
        /// </summary>
        private static string[] m_dependencies = new string[] 
        { 
            "QueryElementIsFilter",
            "QueryElementIsOrderNode",
            "QueryElementFirstTreeLevel",
            "QueryElementIsNodeChildOfFiltersNode",
            "QueryElementIsOnlyAppearanceNode",
            "QueryElementAxisType"
        };

    }

    /// <summary>
    /// Custom order values: shown only when OrderType is "Custom", under the same base and axis
    /// conditions as OrderType.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementOrderTypeValuesResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Base exclusions shared with AxisType and OrderType.
            if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0
                 || TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0) return false;

            // The first comparison uses != 0, so any order type other than "Custom" hides the
            // property. Example: OrderType "Ascending" gives false, while "Custom" with AxisType
            // "Row" and the flags clear gives true.
            if (TypedCompare(propertyBag, "QueryElementOrderType", "Custom") != 0
                 || TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0
                 || TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementAxisType", "Data") == 0
                 || TypedCompare(propertyBag, "QueryElementAxisType", "Hidden") == 0) return false;

            return true;

        }
        #endregion

        #region IVisibleResolver Members
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        #endregion

        /// <summary>
        /// Includes QueryElementOrderType, because visibility hinges on its value being "Custom".
        /// </summary>
        private static string[] m_dependencies = new string[]
        {
            "QueryElementIsFilter",
            "QueryElementIsOrderNode",
            "QueryElementFirstTreeLevel",
            "QueryElementIsNodeChildOfFiltersNode",
            "QueryElementIsOnlyAppearanceNode",
            "QueryElementOrderType",
            "QueryElementAxisType"
        };

        
    }

    /// <summary>
    /// Value-filtering mode: one of three static entries, defaulting to "ShowAllValues".
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementFormatFilterTypeResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        #region IDefaultResolver Members
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "ShowAllValues";
            return true;
        }
        #endregion

        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Same base exclusions as AxisType.
            if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0
                 || TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0) return false;

            // Among the axis values only "Data" hides it here, so Row, Column, Page and Hidden
            // elements still show it.
            if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0
                 || TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementAxisType", "Data") == 0) return false;

            return true;

        }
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

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        #endregion


        /// <summary>
        /// FormatShowedValues becomes visible only when the chosen entry is "ShowSomeValues", so
        /// the default "ShowAllValues" keeps that property hidden.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("ShowAllValues", "Show all values"),
            new ValuesItem("HideAllValues", "Hide all values"),
            new ValuesItem("ShowSomeValues", "Show some values")
        };

        /// <summary>
        /// Base flags plus the axis property read by the second test.
        /// </summary>
        private static string[] m_dependencies = new string[] 
        { 
            "QueryElementIsFilter",
            "QueryElementIsOrderNode",
            "QueryElementFirstTreeLevel",
            "QueryElementIsNodeChildOfFiltersNode",
            "QueryElementIsOnlyAppearanceNode",
            "QueryElementAxisType"
        };

        

    }

    /// <summary>
    /// Shown-values list: it has no default and is visible only when the filter mode is
    /// "ShowSomeValues" on a non-Data axis, under the usual base exclusions.
    /// </summary>
    internal sealed class QueryElementPropertiesObjectQueryElementFormatShowedValuesResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
    {

        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Base exclusions shared with the other axis-related resolvers.
            if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0
                 || TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0
                 || TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0) return false;

            // Requires an exact match on "ShowSomeValues". Example: FormatFilterType
            // "ShowSomeValues" with AxisType "Column" gives true; "HideAllValues" gives false.
            if (TypedCompare(propertyBag, "QueryElementFormatFilterType", "ShowSomeValues") != 0
                 || TypedCompare(propertyBag, "QueryElementAxisType", "Data") == 0) return false;

            return true;

        }
        #endregion

        #region IVisibleResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        /// <summary>
        /// Adds QueryElementFormatFilterType, because this property's visibility follows the filter
        /// mode chosen through the resolver above.
        /// </summary>
        private static string[] m_dependencies = new string[]
         {
            "QueryElementIsFilter",
            "QueryElementIsOrderNode",
            "QueryElementFirstTreeLevel",
            "QueryElementIsNodeChildOfFiltersNode",
            "QueryElementIsOnlyAppearanceNode",
            "QueryElementFormatFilterType",
            "QueryElementAxisType"
         };

    }

}
