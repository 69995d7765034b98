/*
 * Supplies a fixed list of four base styles, a default taken from that list, and an IsMain-based
 * visibility rule. GetValues hands out the whole array. GetValueFromName and GetNameFromValue pass
 * the same array to the base GetValue and GetName helpers, so all three views stay consistent.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNAndroidBaseStyleResolver : CaldaTro.Common.Resolvers.ResolverBase, IDefaultResolver, IValuesResolver, IVisibleResolver
    {

        /// <summary>
        /// Each entry pairs a stored string with a display label. The default returned below equals
        /// the first string of the first entry.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("AndroidBaseStyleDefault", "Default"),
            new ValuesItem("AndroidBaseStyleDark", "Dark"),
            new ValuesItem("AndroidBaseStyleLight", "Light"),
            new ValuesItem("AndroidBaseStyleLightWithDarkActionBar", "Light with Dark Action Bar"),
        };

        #region IDefaultResolver Members

        /// <summary>
        /// Ignores the bag and returns true, with the same string every time.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "AndroidBaseStyleDefault";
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
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        /// <summary>
        /// Returns false, so the list is not reported as supporting non-exclusive values.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden for a non-main object, where IsMain compares equal to false.
            if (base.TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            
            return true;
        }

        #endregion

        private static string[] m_dependencies = new string[] { "IsMain" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
