/*
 * Defines a two-choice property for ControlType 2 inputs with EditAutocomplete not 0, and lists
 * its options from the static m_values table. The default is 0, and it is reported as usable only
 * for variables.
 */
using System.Collections.Generic;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTFilterOperatorResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
		#region Private

		/// <summary>
		/// Value 0 pairs with "Begins with" and 1 with "Contains", so the default of 0 is the first
		/// entry.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem(0, "Begins with"),
			new ValuesItem(1, "Contains")
		};
        private static string[] m_dependencies = new string[] { "ControlType", "EditAutocomplete", "IsUserControl", "isVariable" };
		#endregion

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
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
			// All four conditions must hold. For example, ControlType 2 with EditAutocomplete 2
			// but IsUserControl true returns false.
			if (TypedCompare(propertyBag, "ControlType", 2) == 0
				&& TypedCompare(propertyBag, "EditAutocomplete", 0) != 0
				&& TypedCompareFromContext(propertyBag, "UserMode", 1) == 0
				&& TypedCompare(propertyBag, "IsUserControl", false) == 0)
				return true;

			return false;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		#endregion

		#region IPropertyValuesResolver Members

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Reports that non-exclusive values are not supported, as the direction resolver also
		/// does.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

    }
}
