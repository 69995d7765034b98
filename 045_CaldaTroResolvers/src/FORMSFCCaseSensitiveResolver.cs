/*
 * Governs a case-sensitivity flag for edit controls with autocomplete, using the base class
 * comparisons. The default value is false, but GetDefaultValue reports it as in force only when
 * isVariable is true; otherwise it still sets false and returns false. The property applies only
 * to ControlType 2 with EditAutocomplete other than 0, UserMode 1 and no user control.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCCaseSensitiveResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = { "FormType", "ControlType", "EditAutocomplete", "IsUserControl", "isVariable" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            if (TypedCompare(propertyBag, "isVariable", true) == 0)
			{
				value = false;
				return true;
			}
			value = false;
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
			// All four conditions are joined with &&, so any single mismatch rules it out. For
			// example, EditAutocomplete 0 alone gives false.
			if ((TypedCompare(propertyBag, "ControlType", 2) == 0) && (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0) && (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0) && (TypedCompare(propertyBag, "IsUserControl", false) == 0))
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
