/*
 * Provides a three-choice enumerated item property (0 No, 1 OnRequest, 2 Incremental) with default
 * 0, visible under the shared design rule. It applies only with context UserMode 1, to ControlType
 * 2 items that are not user controls and whose idATTISFORMULA is not true. Several other resolvers
 * in this set read its value and treat any non-zero EditAutocomplete as enabling their own
 * properties.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMEditAutocompleteResolver: SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
        #region IDefaultResolver Members
		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			// While EditAutocomplete holds this default 0, which is paired with "No", the
			// properties of SDTITEMMaxItemsResolver and SDTITEMFilterOperatorResolver are not
			// applicable.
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
			    base.TypedCompare(propertyBag, "IsUserControl", false) == 0
				)
			    return true;
			    
			return false;
        }
        #endregion
        
        #region IValuesResolver Members

        static ValuesItem[] m_values = new ValuesItem[]
        {
			new ValuesItem(0,	"No"),
			new ValuesItem(1,	"OnRequest"),
			new ValuesItem(2,	"Incremental")
        };
        
        static string[] m_dependencies = new string[]
        {
			"AttID",
			"InputType",
			"ControlItemDescription",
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
