/*
 * Decides whether a property applies to a control. It applies only when ControlType matches one of
 * six values and the context's UserMode compares equal to 0. The six values are the list box, the
 * combo box, their two dynamic invisible variants, and the codes 8 and 12.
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
    internal sealed class FORMSFCAttTextResolver : FORMSFCResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable (IPropertyBag propertyBag)
        {
            // Each TypedCompare result of 0 counts as a match. Any one of the six matches passes,
            // so a ComboBox and code 12 are handled alike.
            if (	TypedCompare (propertyBag, PropertiesNames.ControlType, FieldDataSourceType.ListBox) == 0
                    || TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleListBox) == 0
					|| TypedCompare (propertyBag, PropertiesNames.ControlType, FieldDataSourceType.ComboBox) == 0
		            || TypedCompare(propertyBag, PropertiesNames.ControlType, FieldDataSourceType.DynamicInvisibleComboBox) == 0
		            || TypedCompare(propertyBag, PropertiesNames.ControlType, 8) == 0
		            || TypedCompare(propertyBag, PropertiesNames.ControlType, 12) == 0
					)
            {
                // UserMode comes from the context, not the bag. A matching control type with a
                // non-zero mode still falls through to false.
                if (TypedCompareFromContext (propertyBag, PropertiesNames.UserMode, 0) == 0)
                    return true;
            }
            return false;
        }

        public string[] GetDependencies ()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Only ControlType is listed, even though IsApplicable also reads UserMode from the
        /// context.
        /// </summary>
        private static string[] m_dependencies =
            {
                PropertiesNames.ControlType
            };

    }
}
