/*
 * Uses the same visibility and applicability tests as HTMLSFLCOLDataProviderParametersResolver. It
 * adds a validity check so that the data-provider value cannot be left null or empty.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLCOLDataProviderResolver : HTMLSFLCOLResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
        private static string[] m_dependencies = new string[] { PropertyNamesWCF.DataSourceFrom };

        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The property is hidden when UserMode is anything but Test, or when FormType is Text.
            // Example: Test mode with a non-Text form shows it.
            if (TypedCompareFromContext(propertyBag, PropertyNamesWCF.UserMode, UserModes.Test) != 0 ||
			    CompareFromContext(propertyBag, PropertyNamesWCF.FormType, FormTypes.Text) == 0)
                return false;
            return true;
        }
        #endregion

		#region IValidResolver Members
		/// <summary>
		/// Null and the empty string are rejected. Any other value is accepted.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{

			// The null test runs before the empty-string test, and either match rejects the value.
			if (Compare(propertyBag, value, null) == 0) { return false; }
			if (Compare(propertyBag, value, "") == 0) { return false; }
			return true;
		}
		#endregion
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The property applies only when DataSourceFrom equals "DataProvider" and UserMode is
			// Test.
			if (TypedCompare(propertyBag, PropertyNamesWCF.DataSourceFrom, "DataProvider") == 0 && TypedCompareFromContext(propertyBag, PropertyNamesWCF.UserMode, UserModes.Test) == 0)
            {
                return true;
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
