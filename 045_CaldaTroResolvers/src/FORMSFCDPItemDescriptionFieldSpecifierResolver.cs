/*
 * Handles a field specifier for item descriptions drawn from a DataProvider source. Null values
 * and empty strings are rejected. Visibility needs UserMode 1 and a FormType other than "Text".
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCDPItemDescriptionFieldSpecifierResolver : FORMSFCResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = { "FormType", "DataSourceFrom", "IsUserControlWithDynamicValues", "ControlType" };

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
			if ((TypedCompareFromContext(propertyBag, "UserMode", 1) != 0) || (TypedCompare(propertyBag, "FormType", "Text") == 0))
				return false;
            return true;
        }

        #endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Null is tested before the empty string; both make the value invalid, and anything
			// else is accepted.
			if (Compare(propertyBag, value, null) == 0)
				return false;
			if (TypedCompare(propertyBag, value, "") == 0)
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Three nested tests must all pass: DataSourceFrom is DataProvider, the control is a
			// dynamic-values user control or ControlType 4 or 7, and UserMode is 1.
			if (TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0)
				if ((TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0) || (TypedCompare(propertyBag, "ControlType", 4) == 0) || (TypedCompare(propertyBag, "ControlType", 7) == 0))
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
