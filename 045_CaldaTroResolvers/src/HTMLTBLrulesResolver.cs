/*
 * Defines the table's rules property: its default is "none", it has a fixed four-entry value list
 * returned unfiltered, and its applicability depends on user mode or the IsAbstractLayoutControl
 * flag.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLTBLrulesResolver : HTMLTBLResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver, IResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "none";
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Either condition is enough. UserMode 0 applies whatever the flag says, and in any
            // other mode, such as 1, the property still applies when IsAbstractLayoutControl is
            // false. Only a non-zero mode with a flag that is not false makes it inapplicable.
            if (this.TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 || this.TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
            {
                return true;
            }
            return false;
        }

        #region Values Resolver

        /// <summary>
        /// Each stored value pairs with a display name, for example "cols" shows as Columns.
        /// Lookups in both directions use this table.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
   new ValuesItem("all", "All"),
   new ValuesItem("cols", "Columns"),
   new ValuesItem("rows", "Rows"),
   new ValuesItem("none", "None")
  };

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

        public bool GetNonExclusiveValuesSupported() { return false; }
        #endregion

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Lists the bag property that IsApplicable reads. UserMode is read through the context
        /// instead.
        /// </summary>
        static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };
	}
}
