/*
 * Resolves the ControlType property from a fixed table of eight control kinds and supplies
 * InputBox as the default. The same IsValid rules check a stored value and filter the list
 * GetValues offers, so a kind IsValid rejects never appears as a choice. Both visibility and
 * applicability need the context's UserMode to be Design, and visibility also needs a FormType
 * other than "Text".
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
    internal sealed class FORMSFCControlTypeResolver : FORMSFCResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        /// <summary>
        /// Each entry pairs a FieldDataSourceType value with the display name that GetValue and
        /// GetName translate between.
        /// </summary>
        private static ValuesItem[] m_values =
			{
				new ValuesItem(FieldDataSourceType.ComboBox, "Combo Box"),
				new ValuesItem(FieldDataSourceType.Radio, "Radio Button"),
				new ValuesItem(FieldDataSourceType.InputBox, "Edit"),
				new ValuesItem(FieldDataSourceType.CheckBox, "Check Box"),
				new ValuesItem(FieldDataSourceType.DynamicInvisibleComboBox, "Dynamic Combo Box"),
				new ValuesItem(FieldDataSourceType.ListBox, "List Box"),
				new ValuesItem(FieldDataSourceType.DynamicInvisibleListBox, "Dynamic List Box"),
				new ValuesItem(FieldDataSourceType.Image, "Image")
			};

        /// <summary>
        /// The bag and context names this resolver reports. IsEnumerated is included even though
        /// IsValid reads it from the context.
        /// </summary>
        private static string[] m_dependencies =
			{
				PropertiesNames.FormType,
				PropertiesNames.AttID,
                PropertiesNames.IsEnumerated,
				PropertiesNames.IDEnumDefinedValues,
				PropertiesNames.isVariable
			};

        /// <summary>
        /// Both branches assign InputBox; only the returned flag differs. It is true when
        /// isVariable is true and false otherwise.
        /// </summary>
        public bool GetDefaultValue (IPropertyBag propertyBag, out Object value)
        {
            if (TypedCompare(propertyBag, PropertiesNames.isVariable, true) == 0)
            {
                value = FieldDataSourceType.InputBox;
                return true;
            }

            value = FieldDataSourceType.InputBox;
            return false;
        }

        public bool IsVisible (IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, PropertiesNames.UserMode, FormStandaloneUserMode.Design) != 0
					|| TypedCompare (propertyBag, PropertiesNames.FormType, "Text") == 0)
				return false;
				return true;
        }

        public bool IsValid (IPropertyBag propertyBag, Object value)
        {
            // InputBox is rejected only when the context marks the attribute enumerated. The next
            // three kinds are rejected for every bag. For an enumerated attribute, GetValues
            // therefore offers four of the eight entries: Combo Box, Check Box, Dynamic Combo Box
            // and Image.
            if (TypedCompare(propertyBag, value, FieldDataSourceType.InputBox) == 0 && TypedCompareFromContext(propertyBag, PropertiesNames.IsEnumerated, true) == 0)
                return false;
            if (TypedCompare(propertyBag, value, FieldDataSourceType.DynamicInvisibleListBox) == 0)
                return false;
            if (TypedCompare(propertyBag, value, FieldDataSourceType.ListBox) == 0)
                return false;
            if (TypedCompare(propertyBag, value, FieldDataSourceType.Radio) == 0)
                return false;

            return true;
        }

        public bool IsApplicable (IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, PropertiesNames.UserMode, FormStandaloneUserMode.Design) == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Filters m_values through IsValid on each call, so the offered list follows the current
        /// IsEnumerated value.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues (IPropertyBag propertyBag)
        {
            return Where(m_values, v => IsValid(propertyBag,v.Value));
        }

        /// <summary>
        /// Searches the full table, not the filtered list, so "List Box" still maps to ListBox even
        /// though IsValid rejects it.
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
        /// False means exactly one control type is chosen at a time.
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
