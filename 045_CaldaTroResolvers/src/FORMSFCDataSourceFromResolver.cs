/*
 * Resolves where a control's values come from: "Values", "Attributes" or "DataProvider". The same
 * IsValid rules check a stored value and filter the list in GetValues. So the choices offered
 * follow IsUserControlWithFixedValues, IsUserControlWithDynamicValues and ControlType. The
 * property is shown in Design mode for non-Text forms. It applies in Design mode to user controls
 * with fixed or dynamic values and to the two dynamic invisible control types.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDPanel;
using CaldaTro.Common.Objects.KBModel;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Services;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMSFCDataSourceFromResolver : FORMSFCResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        /// <summary>
        /// The first column holds the strings that IsValid and other resolvers compare against. The
        /// second column holds display names, which differ only for "Data Provider".
        /// </summary>
        private static ValuesItem[] m_values =
			{
				new ValuesItem("Values",		"Values"),
				new ValuesItem("Attributes",	"Attributes"),
				new ValuesItem("DataProvider",	"Data Provider")
			};

        /// <summary>
        /// Lists the bag properties that IsValid and IsApplicable read; UserMode comes from the
        /// context.
        /// </summary>
        private static string[] m_dependencies =
			{
				PropertiesNames.FormType,
				PropertiesNames.IsUserControlWithFixedValues,
				PropertiesNames.IsUserControlWithDynamicValues,
				PropertiesNames.ControlType
			};

        /// <summary>
        /// Returns true only for the two dynamic invisible control types, with "Attributes". Every
        /// other control still gets "Values" assigned, but the method returns false.
        /// </summary>
        public bool GetDefaultValue (IPropertyBag propertyBag, out Object value)
        {
            if (TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleComboBox) == 0
                || TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleListBox) == 0)
            {
                value = "Attributes";
                return true;
            }

            value = "Values";
            return false;
        }

        public bool IsVisible (IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, PropertiesNames.UserMode, FormStandaloneUserMode.Design) != 0
                || TypedCompare(propertyBag, PropertiesNames.FormType, "Text") == 0)
                return false;
            return true;
        }

        public bool IsValid (IPropertyBag propertyBag, Object value)
        {
            // Null and empty strings are rejected before any rule specific to a choice is tried.
            if (Compare(propertyBag, value, null) == 0)
                return false;
            if (TypedCompare(propertyBag, value, "") == 0)
                return false;
            // "Attributes" and the "DataProvider" rule below share one condition. Both are
            // rejected when IsUserControlWithDynamicValues is false and the control is neither
            // dynamic invisible type. For example, a plain ComboBox without dynamic values loses
            // both choices.
            if (TypedCompare(propertyBag, value, "Attributes") == 0
                && TypedCompare(propertyBag, PropertiesNames.IsUserControlWithDynamicValues, false) == 0
                && TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleComboBox) != 0
                && TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleListBox) != 0)
                return false;
            if (TypedCompare(propertyBag, value, "DataProvider") == 0
                && TypedCompare(propertyBag, PropertiesNames.IsUserControlWithDynamicValues, false) == 0
                && TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleComboBox) != 0
                && TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleListBox) != 0)
                return false;
            // "Values" is rejected when IsUserControlWithFixedValues is false or the control is a
            // dynamic invisible type. A DynamicInvisibleListBox is therefore offered only
            // Attributes and Data Provider, and its default "Attributes" is among them.
            if (TypedCompare(propertyBag, value, "Values") == 0)
            {
                if (TypedCompare(propertyBag, PropertiesNames.IsUserControlWithFixedValues, false) == 0
                    || (TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleComboBox) == 0
                        || TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleListBox) == 0))
                    return false;
            }
            return true;
        }

        public bool IsApplicable (IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, PropertiesNames.IsUserControlWithFixedValues, true) == 0
                || TypedCompare(propertyBag, PropertiesNames.IsUserControlWithDynamicValues, true) == 0
                || TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleComboBox) == 0
                || TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleListBox) == 0)
            {
                if (TypedCompareFromContext(propertyBag, PropertiesNames.UserMode, FormStandaloneUserMode.Design) == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Filters on each call, so the offered choices change with the dependency properties.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues (IPropertyBag propertyBag)
        {
            return Where(m_values, v => IsValid(propertyBag,v.Value));
        }

        /// <summary>
        /// Looks up by display name over the full table, so "Data Provider" maps to "DataProvider"
        /// even when IsValid would reject it.
        /// </summary>
        public Object GetValueFromName (string name)
        {
            return GetValue (m_values, name);
        }

        public string GetNameFromValue (Object value)
        {
            return GetName (m_values, value);
        }

        /// <summary>
        /// False means only one data source can be selected.
        /// </summary>
        public bool GetNonExclusiveValuesSupported ()
        {
            return false;
        }

        public string[] GetDependencies ()
        {
            return m_dependencies;
        }
    }
}
