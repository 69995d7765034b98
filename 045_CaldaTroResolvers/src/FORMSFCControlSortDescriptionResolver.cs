/*
 * Controls a sort-by-description flag for list and autocomplete controls. Its default is true,
 * reported as in force only when isVariable is true. It is visible when UserMode is 1 and FormType
 * is not "Text". It applies under a combined data source and control type test, followed by a
 * UserMode check.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCControlSortDescriptionResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies ={ "FormType", "IsUserControlWithFixedValues", "IsUserControlWithDynamicValues", "DataSourceFrom", "ControlType", "EditAutocomplete", "isVariable" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The value is true on both paths; only the return value depends on isVariable.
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
            if ((TypedCompareFromContext(propertyBag, "UserMode", 1) != 0) || (TypedCompare(propertyBag, "FormType", "Text") == 0))
				return false;
            return true;
        }

        #endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// With && binding before ||, this is (fixed- or dynamic-values user control with a
			// Values, Attributes or DataProvider source) or ControlType 4 or 7 or (ControlType 2
			// with EditAutocomplete nonzero). For example, ControlType 7 reaches the UserMode
			// check whatever DataSourceFrom holds.
			if (((TypedCompare(propertyBag, "IsUserControlWithFixedValues", true) == 0) || (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0))
				&& ((TypedCompare(propertyBag, "DataSourceFrom", "Values") == 0) || (TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0) || (TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0))
				|| ((TypedCompare(propertyBag, "ControlType", 4) == 0) || (TypedCompare(propertyBag, "ControlType", 7) == 0) || ((TypedCompare(propertyBag, "ControlType", 2) == 0) && (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0))))
				if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
					return true;
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
