/*
 * Resolves where an SDT item's control draws its values from, choosing among Values, Attributes
 * and DataProvider. The choice depends on ControlType and on the user-control flags in the
 * property bag, while UserMode is read from the context. IsValid holds the rules, and GetValues
 * filters the fixed table through it, so only the sources allowed for the current control are
 * offered.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMDataSourceFromResolver : SDTITEMResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			// ControlType 4 or 7 yields Attributes with a true result, and every other control
			// gets Values with a false result.
			if (TypedCompare(propertyBag, "ControlType", 4) == 0 || TypedCompare(propertyBag, "ControlType", 7) == 0)
            {
                value = "Attributes";
                return true;
            }

            value = "Values";
            return false;
        } 

		public bool IsVisible(IPropertyBag propertyBag)
		{	
			if (TypedCompareFromContext (propertyBag, "UserMode", 1) != 0 || 
				TypedCompareFromContext (propertyBag, "FormType", "Text") == 0)
				return false;
				
			return true;
		}

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
			if (Compare (propertyBag, value, null) == 0)
				return false;

			// An empty string is rejected along with null before the source-specific rules run.
			if (TypedCompare (propertyBag, value, "") == 0)
				return false;
			
			// Attributes is refused for a control that has no dynamic values and is neither type 4
			// nor type 7; DataProvider below follows the same rule.
			if 
			(
				TypedCompare (propertyBag, value, "Attributes") == 0 && 
				TypedCompare (propertyBag, "IsUserControlWithDynamicValues", false) == 0 &&
                TypedCompare(propertyBag, "ControlType", 4) != 0 &&
                TypedCompare(propertyBag, "ControlType", 7) != 0
			)
				return false;
				
			if 
			(
				TypedCompare (propertyBag, value, "DataProvider") == 0 && 
				TypedCompare (propertyBag, "IsUserControlWithDynamicValues", false) == 0 &&
                TypedCompare(propertyBag, "ControlType", 4) != 0 &&
                TypedCompare(propertyBag, "ControlType", 7) != 0
            )
				return false;		
				
			// Values is refused when IsUserControlWithFixedValues is false or when the control
			// type is 4 or 7.
			if 
			(
				TypedCompare (propertyBag, value, "Values") == 0
			)
			{
				if 
				(
					TypedCompare (propertyBag, "IsUserControlWithFixedValues", false) == 0 ||
                    TypedCompare(propertyBag, "ControlType", 4) == 0 ||
                    TypedCompare(propertyBag, "ControlType", 7) == 0
				)
					return false;		
			}
					
			return true;
        }

		public bool IsApplicable (IPropertyBag propertyBag)
		{
			// The nested if means both conditions must hold: one of the four triggers, and
			// UserMode 1.
			if (
				TypedCompare(propertyBag, "IsUserControlWithFixedValues", true) == 0 ||
				TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0 ||
                TypedCompare(propertyBag, "ControlType", 4) == 0 ||
                TypedCompare(propertyBag, "ControlType", 7) == 0)
			if (TypedCompareFromContext (propertyBag, "UserMode", 1) == 0)
				return true;

			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Example: ControlType 4 with no dynamic values drops Values but keeps Attributes and
			// Data Provider, because the type-4 test lifts their restriction.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}

		public object GetValueFromName(string name)
		{ 
			return GetValue (m_values, name); 
		}

		public string GetNameFromValue(object value)
		{ 
			return GetName (m_values, value); 
		}

		public bool GetNonExclusiveValuesSupported()
		{ 
			return false; 
		}
		
		public string[] GetDependencies()
		{ 
			return m_dependencies; 
		}

		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Values", "Values"), new ValuesItem("Attributes", "Attributes"), new ValuesItem("DataProvider", "Data Provider")  };

		private static string[] m_dependencies = new string[] {"IsUserControlWithFixedValues", "IsUserControlWithDynamicValues", "ControlType"}; 
	}
}
