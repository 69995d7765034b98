/*
 * Resolves a direction property offering 0 (Horizontal) and 1 (Vertical) from a static ValuesItem
 * table. The base class GetValue and GetName convert between names and values over that table.
 * GetDefaultValue always yields 1 but returns true only when isVariable is true. The property is
 * visible when UserMode is 1 and FormType is not "Text". It applies only to ControlType 1 outside
 * user controls with UserMode 1.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCControlDirectionResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values ={ new ValuesItem(0, "Horizontal"),
											 new ValuesItem(1, "Vertical")};
		private static string[] m_dependencies = { "FormType", "ControlType", "IsUserControl", "isVariable" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // The out value is 1 on both paths; only the return value tells the caller whether the
            // default is in force. For example, isVariable false gives value 1 with result false.
            if (TypedCompare(propertyBag, "isVariable", true) == 0)
			{
				value = 1;
				return true;
			}
			value = 1;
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
			if ((TypedCompare(propertyBag, "ControlType", 1) == 0) && (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0) && (TypedCompare(propertyBag, "IsUserControl", false) == 0))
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
