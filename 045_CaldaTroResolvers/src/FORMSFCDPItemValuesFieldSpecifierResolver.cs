/*
 * Governs the field-specifier property for items that come from a data provider. It is shown in
 * Design mode for non-Text forms and rejects null and empty-string values. It applies only when
 * DataSourceFrom is "DataProvider", the control has dynamic values, and the context is in Design
 * mode. A dynamic-values control is either a dynamic-values user control or one of the two dynamic
 * invisible control types.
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
    internal sealed class FORMSFCDPItemValuesFieldSpecifierResolver : FORMSFCResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
        public bool IsVisible (IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext (propertyBag,PropertiesNames.UserMode,FormStandaloneUserMode.Design) != 0
                || TypedCompare (propertyBag, PropertiesNames.FormType, "Text") == 0)
				return false;
				return true;
        }

        public bool IsValid (IPropertyBag propertyBag, Object value)
        {
            if (Compare(propertyBag, value, null) == 0)
                return false;
            // An empty string is rejected as well as null, so a blank specifier counts as invalid.
            if (TypedCompare(propertyBag, value, "") == 0)
                return false;
            return true;
        }

        public bool IsApplicable (IPropertyBag propertyBag)
        {
            // The three checks nest, so all must hold. For example, a DynamicInvisibleComboBox
            // whose DataSourceFrom is "Attributes" returns false in any mode.
            if (TypedCompare (propertyBag, PropertiesNames.DataSourceFrom, "DataProvider") == 0)
			{
				if (TypedCompare(propertyBag, PropertiesNames.IsUserControlWithDynamicValues, true) == 0
					|| TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleComboBox) == 0
					|| TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleListBox) == 0)
					if (TypedCompareFromContext(propertyBag, PropertiesNames.UserMode,FormStandaloneUserMode.Design) == 0)
						return true;
			}
			return false;
        }

        public string[] GetDependencies ()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Lists the bag properties the nested tests read; UserMode comes from the context.
        /// </summary>
        private static string[] m_dependencies =
			{
				PropertiesNames.FormType,
				PropertiesNames.DataSourceFrom,
				PropertiesNames.IsUserControlWithDynamicValues,
				PropertiesNames.ControlType
			};

    }
}
