/*
 * Defines an enumerated item property with choices 0 "Values" and 1 "Descriptions" and default 0,
 * visible under the shared design rule. It applies with context UserMode 1 to ControlType 2 items
 * that are not user controls and whose idATTISFORMULA is not true, the same test that
 * SDTITEMEditAutocompleteResolver uses. Several other resolvers test whether this value is
 * non-zero for ControlType 2 items.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMInputTypeResolver: SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
        #region IDefaultResolver Members
		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			// With this default of 0, the InputType branch in resolvers such as
			// SDTITEMControlItemDescriptionResolver does not fire. A ControlType 2 item needs
			// value 1 to qualify there through that branch.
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
			if (
				base.TypedCompare(propertyBag, "ControlType", 2) == 0 &&
				base.TypedCompare(propertyBag, "idATTISFORMULA", true) != 0 && 
				base.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 &&
			    base.TypedCompare(propertyBag, "IsUserControl", false) == 0)
			    return true;
			    
			return false;
        }
        #endregion
        
        #region IValuesResolver Members

        static ValuesItem[] m_values = new ValuesItem[]
        {
		    new ValuesItem(0, "Values"), 
		    new ValuesItem(1, "Descriptions")
        };
        
        static string[] m_dependencies = new string[]
        {
			"AttID",
			"ControlType",
			"idATTISFORMULA",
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
