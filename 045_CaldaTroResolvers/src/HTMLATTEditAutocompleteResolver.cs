/*
 * Defines a three-choice property with a default of 0, whose options live in the static m_values
 * table shared by GetValues and the name and value lookups. It applies only to ControlType 2
 * non-user controls under context UserMode 1. It also requires that the context idATTISFORMULA
 * does not match true.
 */
using System.Collections.Generic;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTEditAutocompleteResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver 
    {
		#region Private
		/// <summary>
		/// Values 0, 1 and 2 pair with No, OnRequest and Incremental. Other resolvers in this set
		/// test EditAutocomplete only against 0, so for them 1 and 2 behave alike.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem(0, "No"),
			new ValuesItem(1, "OnRequest"),
			new ValuesItem(2, "Incremental")
		};
        private static string[] m_dependencies = new string[] { "AttID", "InputType", "ControlItemDescription", "ControlType", "IsUserControl" };
		#endregion

		#region IDefaultResolver Members

		/// <summary>
		/// The default is unconditional: the value is 0 and the result is true, so callers always
		/// take it.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
			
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
			if(TypedCompare(propertyBag, "ControlType", 2) == 0 &&
				TypedCompareFromContext(propertyBag, "idATTISFORMULA", true) != 0 && 
				TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 &&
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

		/// <summary>
		/// Both directions of lookup go through the base GetValue and GetName helpers on m_values.
		/// </summary>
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

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
   }
}
