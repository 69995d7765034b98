/*
 * Offers an exclusive choice between "D" and "M" with default "M". PWFTaskDead and PWFTaskSbmCal
 * are listed as dependencies. The static table is returned by GetValues and passed to the base
 * GetValue and GetName helpers for lookups in both directions.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class SubProcessPWFTaskTimUntResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
        /// <summary>
        /// The default "M" is the second entry's code, and all four IValuesResolver methods read
        /// this same array.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("D", "Days"),
                new ValuesItem("M", "Hours and Minutes")
            };

        private static string[] m_dependencies = new string[] { "PWFTaskDead", "PWFTaskSbmCal" };

        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = "M";
			return true;
        }

        #endregion

        #region IVisibleResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // A PWFTaskDead equal to false returns false at once, without reading PWFTaskSbmCal.
            if (this.TypedCompare(propertyBag, "PWFTaskDead", false) == 0)
                return false;

            // Otherwise PWFTaskSbmCal is compared with false, but && false makes this line false
            // as well, so IsVisible returns false on both paths.
            return (this.TypedCompare(propertyBag, "PWFTaskSbmCal", false) == 0) && false;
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
        /// Returns false: only single selection is reported as supported.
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
