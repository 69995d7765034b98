/*
 * Supplies a default of true, plus visibility and applicability, for a sort-description property.
 * IsVisible checks only context values. IsApplicable combines bag values with context UserMode 1.
 */
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTControlSortDescriptionResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
        private static string[] m_dependencies = new string[] { "IsUserControlWithFixedValues", "IsUserControlWithDynamicValues", "DataSourceFrom", "ControlType", "EditAutocomplete", "isVariable" };
		#region IDefaultResolver Members

		/// <summary>
		/// The value is true on both paths. The result says whether the caller should use it, and
		/// it is true only when isVariable matches true.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "isVariable", true) == 0)
			{
				value = true;
				return true;
			}
			value = true;
			return false;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0
				|| CompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Passes for a fixed-values or dynamic-values user control whose DataSourceFrom is
			// Values, Attributes or DataProvider. It also passes for ControlType 4, ControlType 7,
			// or ControlType 2 with EditAutocomplete not 0. Example: ControlType 2 with
			// EditAutocomplete 0 and neither user-control flag fails before UserMode is read.
			if ((TypedCompare(propertyBag, "IsUserControlWithFixedValues", true) == 0 ||
				TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0) && 
				(TypedCompare(propertyBag, "DataSourceFrom", "Values") == 0 ||
				TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 ||
				TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0
				) ||
				(TypedCompare(propertyBag, "ControlType", 4) == 0 ||
				TypedCompare(propertyBag, "ControlType", 7) == 0 ||
				(TypedCompare(propertyBag, "ControlType", 2) == 0 &&
				TypedCompare(propertyBag, "EditAutocomplete", 0) != 0)))
			{
				if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 )
				{
					return true;
				}
			}
			return false;
		}

        #endregion

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
   }
}
