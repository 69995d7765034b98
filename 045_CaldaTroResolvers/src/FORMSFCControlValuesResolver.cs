/*
 * Controls the fixed-values property of a control. It is read-only when the context marks the
 * attribute enumerated, and shown only in Design mode for non-Text forms. It is also hidden for
 * some user-control setups. It applies to combo, list and radio controls in Design mode whose
 * AttType is not 7, and to any user control.
 */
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
    internal sealed class FORMSFCControlValuesResolver : FORMSFCResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
    {
        public bool IsReadOnly (IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext (propertyBag, PropertiesNames.IsEnumerated, true) == 0)
				return true;
            return false;
        }

        public bool IsVisible (IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, PropertiesNames.UserMode,FormStandaloneUserMode.Design) != 0
                || TypedCompare (propertyBag, PropertiesNames.FormType, "Text") == 0)
				return false;
            // A user control whose IsUserControlWithFixedValues is false is hidden. Controls that
            // are not user controls pass this check.
            if (TypedCompare(propertyBag, PropertiesNames.IsUserControlWithFixedValues, false) == 0
                && TypedCompare(propertyBag, PropertiesNames.IsUserControl, true) == 0)
                return false;
            // With fixed values set, only a DataSourceFrom of "Values" keeps the property visible.
            // "Attributes" or "DataProvider" hide it.
            if (TypedCompare(propertyBag, PropertiesNames.IsUserControlWithFixedValues, true) == 0
                && TypedCompare(propertyBag, PropertiesNames.DataSourceFrom, "Values") != 0)
                return false;

            return true;
        }

        public bool IsApplicable (IPropertyBag propertyBag)
        {
            // && binds tighter than ||, so IsUserControl true alone makes the property applicable,
            // whatever the mode or control type. For example, a Radio control in Design mode with
            // AttType 7 is not applicable unless IsUserControl is true.
            if ((TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.ComboBox) == 0
                || TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.ListBox) == 0
                || TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.Radio) == 0)
                && TypedCompareFromContext(propertyBag, PropertiesNames.UserMode,FormStandaloneUserMode.Design) == 0
				&& TypedCompareFromContext(propertyBag, PropertiesNames.AttType, 7) != 0
				|| TypedCompare(propertyBag, PropertiesNames.IsUserControl, true) == 0)
				return true;
			return false;
        }

        public string[] GetDependencies ()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Lists the bag properties the predicates read. IsEnumerated, UserMode and AttType are
        /// read from the context and are not listed.
        /// </summary>
        private static string[] m_dependencies =
			{
				PropertiesNames.FormType,
				PropertiesNames.ControlType,
				PropertiesNames.IsUserControl,
				PropertiesNames.IsUserControlWithFixedValues,
				PropertiesNames.DataSourceFrom
			};
    }
}
