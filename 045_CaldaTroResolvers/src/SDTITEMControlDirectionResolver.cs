/*
 * Exposes a two-choice enumerated property (0 Horizontal, 1 Vertical) with default 1. It is shown
 * when the context UserMode is 1 and FormType is not "Text", and it applies only to
 * non-user-control items of ControlType 1. Callers list the choices through GetValues and convert
 * between names and values with GetValueFromName and GetNameFromValue, which both pass the same
 * m_values table to base helpers.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMControlDirectionResolver: SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
        #region IDefaultResolver Members
		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			// The default 1 is the value paired with "Vertical" in m_values.
			value = 1;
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
				base.TypedCompare(propertyBag, "ControlType", 1) == 0 && base.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 && 
			    base.TypedCompare(propertyBag, "IsUserControl", false) == 0
				)
			    return true;
			    
			return false;
        }
        #endregion
        
        #region IValuesResolver Members

        /// <summary>
        /// Fixed value-name pairs shared by every instance. GetValues hands out this very array, so
        /// its order is the order callers see.
        /// </summary>
        static ValuesItem[] m_values = new ValuesItem[]
        {
			new ValuesItem(0, "Horizontal"),
			new ValuesItem(1, "Vertical")
        };
        
        static string[] m_dependencies = new string[]
        {
			"ControlType",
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
