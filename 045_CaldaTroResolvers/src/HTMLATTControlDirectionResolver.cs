/*
 * Describes a two-choice property whose values are kept in the static m_values table. GetValues
 * returns that table, and GetValueFromName and GetNameFromValue look up in it through the base
 * GetValue and GetName helpers. The property applies only to ControlType 1 non-user controls under
 * context UserMode 1.
 */
using System.Collections.Generic;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTControlDirectionResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver 
    {
		#region Private

		/// <summary>
		/// Stored values 0 and 1 pair with the names Horizontal and Vertical. The same array serves
		/// every instance and every call.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem(0, "Horizontal"),
			new ValuesItem(1, "Vertical")
		};
        private static string[] m_dependencies = new string[] { "ControlType", "IsUserControl", "isVariable" };
		#endregion

		#region IDefaultResolver Members

		/// <summary>
		/// The value is always 1. The result is true only when isVariable matches true, which tells
		/// the caller whether to take that value.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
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
			if(TypedCompare(propertyBag, "ControlType", 1) == 0
				&& TypedCompareFromContext(propertyBag, "UserMode", 1) == 0&&
				TypedCompare(propertyBag, "IsUserControl", false) == 0)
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
		/// Reports that non-exclusive values are not supported for this property.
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
