/*
 * Decides whether a property read from an IPropertyBag is shown, whether it applies, and what its
 * default is, using comparison helpers inherited from FORMSFCResourceResolverBase, where a zero
 * result counts as a match. The default is always false. Visibility needs UserMode 1 and a
 * FormType other than "Text". Applicability needs UserMode 1 plus a data source or control type
 * test.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCAddEmptyItemResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// Names of the properties this resolver reads from the bag. GetDependencies returns this
		/// static array itself, not a copy.
		/// </summary>
		private static string[] m_dependencies ={ "FormType", "IsUserControlWithDynamicValues", "DataSourceFrom", "ControlType" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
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
			// Because && binds tighter than ||, this reads as (dynamic-values user control with a
			// Values, Attributes or DataProvider source) or (ControlType 4, 7, 0, 6 or 1). For
			// example, ControlType 6 with any DataSourceFrom goes on to the UserMode check.
			if ((TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0)
				&& ((TypedCompare(propertyBag, "DataSourceFrom", "Values") == 0) || (TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0) || (TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0))
				|| ((TypedCompare(propertyBag, "ControlType", 4) == 0) || (TypedCompare(propertyBag, "ControlType", 7) == 0) || (TypedCompare(propertyBag, "ControlType", 0) == 0) || (TypedCompare(propertyBag, "ControlType", 6) == 0) || (TypedCompare(propertyBag, "ControlType", 1) == 0)))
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
