using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Settings rule for the date storage choice: defaults to character storage, is always hidden
    /// and offers exactly two values.
    /// </summary>
    internal sealed class DS_AS400NATIVEDB2400_DATE_DATATYPEResolver : DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        
        /// <summary>
        /// Each entry pairs a stored value with a display name; the value "Character" is shown as
        /// "Char(8)".
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("Character", "Char(8)"),
			new ValuesItem("Date", "Date")
		};

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value) 
        {   
            // This is the stored value of the first entry in m_values, shown as "Char(8)".
            value = "Character";
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        /// <summary>
        /// Always hidden, so the default stays in effect unless set some other way.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag) 
        {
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

        public string[] GetDependencies() {
            return null;
        }
}
}
