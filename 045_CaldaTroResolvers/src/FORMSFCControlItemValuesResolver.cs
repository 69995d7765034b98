/*
 * Governs a control-item-values property, which is shown and applied only in Design mode.
 * IsVisible hides it outside Design mode and for forms whose FormType is "Text". IsApplicable also
 * requires Design mode, plus one of two setups: an "Attributes" data source on a dynamic-values
 * control, or an edit box with autocomplete or input type set. IsValid rejects any value that
 * compares equal to null.
 */
using System;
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
    internal sealed class FORMSFCControlItemValuesResolver : FORMSFCResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
        public bool IsVisible (IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext (propertyBag,PropertiesNames.UserMode,FormStandaloneUserMode.Design) != 0
                || TypedCompare (propertyBag, PropertiesNames.FormType, "Text") == 0)
				return false;
				return true;
        }

        /// <summary>
        /// Compare with null returning 0 marks the value as missing, which makes it invalid.
        /// </summary>
        public bool IsValid (IPropertyBag propertyBag, Object value)
        {
            if (Compare(propertyBag, value, null) == 0)
                return false;
            if (Compare(propertyBag, value, null) == 0)
                return false;
            return true;
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the test has two alternatives. Either
        /// DataSourceFrom is "Attributes" with a dynamic-values control, or ControlType is InputBox
        /// with EditAutocomplete or InputType non-zero. For example, an InputBox with
        /// EditAutocomplete 1 and InputType 0 qualifies, but only once UserMode is Design.
        /// </summary>
        public bool IsApplicable (IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, PropertiesNames.DataSourceFrom, "Attributes") == 0
                && (TypedCompare(propertyBag, PropertiesNames.IsUserControlWithDynamicValues, true) == 0
                    || TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleComboBox) == 0
                    || TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleListBox) == 0)
                || (TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.InputBox) == 0
                && (TypedCompare(propertyBag, PropertiesNames.EditAutocomplete, 0) != 0
                    || TypedCompare(propertyBag, PropertiesNames.InputType, 0) != 0))
			   )
				if (TypedCompareFromContext(propertyBag, PropertiesNames.UserMode,FormStandaloneUserMode.Design) == 0)
					return true;
			return false;
        }

        public string[] GetDependencies ()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Lists every bag property the two predicates read; UserMode comes from the context and is
        /// not listed.
        /// </summary>
        private static string[] m_dependencies =
			{
				PropertiesNames.FormType,
				PropertiesNames.DataSourceFrom,
				PropertiesNames.IsUserControlWithDynamicValues,
				PropertiesNames.ControlType,
				PropertiesNames.EditAutocomplete,
				PropertiesNames.InputType
			};

    }
}
