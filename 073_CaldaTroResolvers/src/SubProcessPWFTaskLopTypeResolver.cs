/*
 * Provides the exclusive three-way choice "N", "S" or "M" with default "N". It has no visibility
 * check and returns null from GetDependencies. Several resolvers here compare PWFTaskLopType with
 * "S" or "M", so these codes must stay in step with their checks.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskLopTypeResolver : SubProcessResourceResolverBase,IDefaultResolver, IValuesResolver
    {
        /// <summary>
        /// GetValues yields these in array order. With the default "N", every resolver here that
        /// requires PWFTaskLopType "S" or "M" reports hidden until the value changes.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("N", "None"),
                new ValuesItem("S", "Standard"),
				new ValuesItem("M", "Multi-Instance")
            };

        #region IDefaultResolver

     
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = "N";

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
