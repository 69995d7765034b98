/*
 * Offers an enumerated item property with two choices, 0 "Begins with" and 1 "Contains", and a
 * default of 0. It is shown under the shared design rule of context UserMode 1 and FormType not
 * "Text". It applies only with context UserMode 1, to ControlType 2 items that are not user
 * controls and have a non-zero EditAutocomplete. Name and value conversion pass m_values to the
 * base helpers.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMFilterOperatorResolver: SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
        #region IDefaultResolver Members
		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = 0;
			return true;
		}
		
        #endregion

        #region IVisibleResolver Members
		
        public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 ||
			     base.TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
				
			return true;
		}
		
        #endregion

        #region IApplyResolver Members
		
		public bool IsApplicable(IPropertyBag propertyBag)
        {
			// Example: ControlType 2 with EditAutocomplete 1 (OnRequest in
			// SDTITEMEditAutocompleteResolver) and IsUserControl false gives true. Setting
			// EditAutocomplete back to 0 makes it false, which is why EditAutocomplete is listed
			// as a dependency.
			if (
				base.TypedCompare(propertyBag, "ControlType", 2) == 0 &&
				base.TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 && 
				base.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 &&
			    base.TypedCompare(propertyBag, "IsUserControl", false) == 0
				)
			    return true;
			    
			return false;
        }
        #endregion
        
        #region IValuesResolver Members

        static ValuesItem[] m_values = new ValuesItem[]
        {
			new ValuesItem(0,   "Begins with"),
			new ValuesItem(1,   "Contains")
        };
        
        static string[] m_dependencies = new string[]
        {
			"ControlType",
			"EditAutocomplete",
			"IsUserControl"
		};
			
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
        {
			return base.GetValue(m_values, name);
		}
		
		public string GetNameFromValue(object value)
        {
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
        {
			return false;
		}

		public string[] GetDependencies()
        {
			return m_dependencies;
		}

		#endregion		
	}
}
