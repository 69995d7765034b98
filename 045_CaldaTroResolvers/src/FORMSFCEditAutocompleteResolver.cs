/*
 * Resolves an edit control's autocomplete mode from three Int32 choices: 0, 1 and 2. It defaults
 * to 0 and returns true in every case. The property is shown in Design mode for non-Text forms. It
 * applies only to InputBox controls that are not user controls, in Design mode, when the context's
 * idATTISFORMULA is not true. GetValues returns the whole table with no filtering.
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
    internal sealed class FORMSFCEditAutocompleteResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        /// <summary>
        /// Values are cast to Int32 so the stored type matches the default set in GetDefaultValue.
        /// FORMSFCControlItemValuesResolver compares this property with 0.
        /// </summary>
        private static ValuesItem[] m_values =
			{
				new ValuesItem((Int32)0,	"No"),
				new ValuesItem((Int32)1,	"OnRequest"),
				new ValuesItem((Int32)2,	"Incremental")
			};

        private static string[] m_dependencies =
			{
				PropertiesNames.FormType,
				PropertiesNames.AttID,
				PropertiesNames.InputType,
				PropertiesNames.ControlItemDescription,
				PropertiesNames.ControlType,
				PropertiesNames.IsUserControl
			};

        /// <summary>
        /// Unlike the input-type default, this one returns true for every bag.
        /// </summary>
        public bool GetDefaultValue (IPropertyBag propertyBag, out Object value)
        {
            value = (Int32)0;
            return true;
        }

        public bool IsVisible (IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, PropertiesNames.UserMode,FormStandaloneUserMode.Design) != 0
                || TypedCompare (propertyBag, PropertiesNames.FormType, "Text") == 0)
				return false;
				return true;
        }

        public bool IsApplicable (IPropertyBag propertyBag)
        {
            // All four conditions must hold. For example, an InputBox that is a user control is
            // excluded even in Design mode, and so is any InputBox whose context marks the
            // attribute as a formula.
            if (TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.InputBox) == 0
                && TypedCompareFromContext(propertyBag, PropertiesNames.idATTISFORMULA, true) != 0
                && TypedCompareFromContext(propertyBag, PropertiesNames.UserMode, FormStandaloneUserMode.Design) == 0
                && TypedCompare(propertyBag, PropertiesNames.IsUserControl, false) == 0
            )
                return true;
            return false;
        }

        /// <summary>
        /// There is no IsValid filter, so all three modes are always offered.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues (IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Maps a display name such as "Incremental" to its Int32 value through the base-class
        /// lookup.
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
        /// False means exactly one autocomplete mode is chosen.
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
