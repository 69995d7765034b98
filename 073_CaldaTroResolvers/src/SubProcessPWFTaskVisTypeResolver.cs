/*
 * Provides the exclusive four-way choice "N", "A", "T" or "R" with default "A". It has no
 * visibility check and returns null from GetDependencies. SubProcessSecurityInHistoryRolesResolver
 * compares this entry with "R" to decide its own visibility.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskVisTypeResolver : SubProcessResourceResolverBase,IDefaultResolver, IValuesResolver
    {
        /// <summary>
        /// GetValues yields these in array order. The base GetValue and GetName helpers search this
        /// same array for code and text lookups.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("N", "None"),
				new ValuesItem("A", "All roles"),
				new ValuesItem("T", "Task roles"),
				new ValuesItem("R", "Selected roles")
            };

        #region IDefaultResolver

     
        /// <summary>
        /// With the default "A", SubProcessSecurityInHistoryRolesResolver reports hidden until "R"
        /// is chosen.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = "A";

           	return true;
        }

		#endregion

        #region IValuesResolver

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
			return m_values;
        }

        public object GetValueFromName(string name)
        {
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

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
