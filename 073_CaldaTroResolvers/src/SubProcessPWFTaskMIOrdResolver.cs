/*
 * Offers an exclusive choice between "S" and "P" with default "S", visible only while
 * PWFTaskLopType compares equal to "M". GetValues returns the static table, and lookups in both
 * directions pass it to the base GetValue and GetName helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskMIOrdResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("S", "Sequential"),
                new ValuesItem("P", "Parallel")
            };

        private static string[] m_dependencies = new string[] { "PWFTaskLopType" };

        #region IDefaultResolver
     
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			// Because the default is "S", the resolvers here that require PWFTaskMIOrd "P" report
			// hidden until it is changed.
			value = "S";

			return true;
        }

		#endregion

		#region IVisibleResolver
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Zero means a match. A PWFTaskLopType of "S" or "N" returns false here.
            if ( this.TypedCompare(propertyBag, "PWFTaskLopType", "M" ) != 0 )
                return false;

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

        /// <summary>
        /// Returns false, so non-exclusive selection is reported as unsupported.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
