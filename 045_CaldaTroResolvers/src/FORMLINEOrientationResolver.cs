/*
 * Defines the Orientation choices of a line control as a fixed two-entry table: 0 for Horizontal
 * and 1 for Vertical. The default is 0, and conversions between names and values go through
 * base-class helpers over that table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers
{
    internal sealed class FORMLINEOrientationResolver : FORMLINEResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        /// <summary>
        /// This static table is shared by every instance. The Height and Width resolvers test
        /// Orientation against the same values, 0 and 1.
        /// </summary>
        static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem(0, "Horizontal"), new ValuesItem(1, "Vertical") };
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 0;
            return true;
        }

        #endregion

        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
        	return m_values;
        }

        public object GetValueFromName(string name)
        {
            // Lookup by name and lookup by value both use m_values, so an entry added to the table
            // extends GetValues and both conversions together.
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
        	return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
