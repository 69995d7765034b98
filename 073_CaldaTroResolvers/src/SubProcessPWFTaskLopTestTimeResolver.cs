/*
 * Offers an exclusive choice between the codes "A" and "B" and defaults to "B", the second entry.
 * It is visible only while PWFTaskLopType compares equal to "S". The static table is returned by
 * GetValues and also passed to the base GetValue and GetName helpers for code and text lookups.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskLopTestTimeResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        /// <summary>
        /// Every IValuesResolver member reads this one array. The default "B" must remain one of
        /// its codes, or GetDefaultValue would supply a value the list does not contain.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("A", "After"),
				new ValuesItem("B", "Before")
            };

        private static string[] m_dependencies = new string[] { "PWFTaskLopType" };

        #region IDefaultResolver
     
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = "B";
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
        /// Returns false, so only one entry may be reported as selectable at a time.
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
