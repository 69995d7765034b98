/*
 * Offers an exclusive choice between the codes "R" and "P", defaults to "R", and is visible only
 * while PWFTaskLopType compares equal to "S". GetValues hands out the static table directly, and
 * lookups in both directions pass that same table to the base GetValue and GetName helpers.
 * PWFTaskLopType is its one dependency.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskLopCndTypeResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        /// <summary>
        /// Shared by GetValues, GetValueFromName and GetNameFromValue. The default "R" is the code
        /// of the first entry, so changing a code here means changing GetDefaultValue to match.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("R", "Rule"),
                new ValuesItem("P", "Procedure")
            };

        private static string[] m_dependencies = new string[] { "PWFTaskLopType" };

        #region IDefaultResolver
     
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = "R";
			return true;
        }

		#endregion

		#region IVisibleResolver
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if ( this.TypedCompare(propertyBag, "PWFTaskLopType", "S" ) != 0 )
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
        /// Returns false, reporting that non-exclusive selections are not supported for this list.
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
