/*
 * Resolves a filter operator for autocomplete edit controls, choosing between 0 (Begins with) and
 * 1 (Contains) from a static ValuesItem table. The base class GetValue and GetName convert between
 * names and values over that table. The default is 0, returned as in force only when isVariable is
 * true. Applicability requires ControlType 2, EditAutocomplete nonzero, UserMode 1 and no user
 * control.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCFilterOperatorResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values ={ new ValuesItem(0, "Begins with"),
											 new ValuesItem(1, "Contains")};
		private static string[] m_dependencies = { "FormType", "ControlType", "EditAutocomplete", "IsUserControl", "isVariable" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // The value is 0 on both paths. For example, isVariable false yields 0 with result
            // false.
            if (TypedCompare(propertyBag, "isVariable", true) == 0)
			{
				value = 0;
				return true;
			}
			value = 0;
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
			// This is the same four-part test as in the case-sensitive and max-items resolvers, so
			// those three properties apply in exactly the same cases.
			if ((TypedCompare(propertyBag, "ControlType", 2) == 0) && (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0) && (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0) && (TypedCompare(propertyBag, "IsUserControl", false) == 0))
				return true;
			return false;
		}

        #endregion

        #region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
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
