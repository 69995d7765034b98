/*
 * Supplies the choices, default and display rules for a capitalization property. The three allowed
 * values sit in a static ValuesItem table, and the base class helpers GetValue and GetName convert
 * between names and values over that table. The default is always "FirstWord". The property is
 * visible only when UserMode is 1 and FormType is not "Text". It applies only to ControlType 2
 * outside user controls when AttType is 5, 13 or 8.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCAutoCapitalizationResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
        /// <summary>
        /// Each entry pairs a stored value, its first argument, with its display text. The default
        /// "FirstWord" matches the second entry's stored value.
        /// </summary>
        private static ValuesItem[] m_values =
        { new ValuesItem("None", "None"),
          new ValuesItem("FirstWord", "First word"),
          new ValuesItem("EachWord", "First letter of each word")};
		private static string[] m_dependencies ={ "FormType", "ControlType", "IsUserControl" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "FirstWord";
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
			if ((TypedCompare(propertyBag, "ControlType", 2) == 0) && (TypedCompare(propertyBag, "IsUserControl", false) == 0))
				if ((TypedCompareFromContext(propertyBag, "AttType", 5) == 0) || (TypedCompareFromContext(propertyBag, "AttType", 13) == 0) || (TypedCompareFromContext(propertyBag, "AttType", 8) == 0))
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
