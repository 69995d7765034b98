/*
 * Resolves whether an edit control takes values or descriptions, an Int32 choice of 0 or 1. The
 * default is 0 in every case, returned with true only when isVariable is true. Visibility needs
 * Design mode and a FormType other than "Text". Applicability needs an InputBox that is not a user
 * control, Design mode, and a context idATTISFORMULA that is not true. GetValues returns both
 * items unfiltered.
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
    internal sealed class FORMSFCInputTypeResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        /// <summary>
        /// Int32 values match the default assigned in GetDefaultValue.
        /// FORMSFCControlItemValuesResolver treats any non-zero InputType on an InputBox as making
        /// its own property applicable.
        /// </summary>
        private static ValuesItem[] m_values =
			{
				new ValuesItem((Int32)0,	"Values"),
				new ValuesItem((Int32)1,	"Descriptions")
			};

        private static string[] m_dependencies =
			{
				PropertiesNames.FormType,
				PropertiesNames.AttID,
				PropertiesNames.ControlType,
                PropertiesNames.IsUserControl,
				PropertiesNames.isVariable
			};

        /// <summary>
        /// The value is 0 on both paths; only the flag differs. A bag with isVariable true gets 0
        /// with true, and any other bag gets 0 with false.
        /// </summary>
        public bool GetDefaultValue (IPropertyBag propertyBag, out Object value)
        {
            if (TypedCompare(propertyBag, PropertiesNames.isVariable, true) == 0)
            {
                value = (Int32)0;
                return true;
            }

            value = (Int32)0;
            return false;
        }

        public bool IsVisible (IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag,PropertiesNames.UserMode,FormStandaloneUserMode.Design) != 0
                || TypedCompare (propertyBag, PropertiesNames.FormType, "Text") == 0)
                return false;
            return true;
        }

        public bool IsApplicable (IPropertyBag propertyBag)
        {
            // This test is the same as the one in FORMSFCEditAutocompleteResolver.IsApplicable, so
            // the two properties apply in exactly the same cases.
            if (TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.InputBox) == 0
                && TypedCompareFromContext(propertyBag, PropertiesNames.idATTISFORMULA, true) != 0
                && TypedCompareFromContext(propertyBag, PropertiesNames.UserMode, FormStandaloneUserMode.Design) == 0
                && TypedCompare(propertyBag, PropertiesNames.IsUserControl, false) == 0
            )
                return true;

            return false;
        }

        public IEnumerable<ValuesItem> GetValues (IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Maps "Values" or "Descriptions" to its Int32 value, and GetNameFromValue does the
        /// reverse.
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
        /// False means only one input type is selected.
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
