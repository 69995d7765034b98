/*
 * Supplies three orientation choices, a default picked from them, and visibility tied to "IsMain".
 * GetValues returns the whole array. Name and value lookups pass the same array to the base
 * GetValue and GetName helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNDefaultLayoutOrientationResolver : CaldaTro.Common.Resolvers.ResolverBase, IDefaultResolver, IValuesResolver, IVisibleResolver
    {

        /// <summary>
        /// Each entry pairs a stored string with a display label, and here the two strings match.
        /// The default below equals the first string of the first entry.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("Default", "Default"),
            new ValuesItem("Landscape", "Landscape"),
            new ValuesItem("Portrait", "Portrait"),
        };

        #region IDefaultResolver Members

        /// <summary>
        /// Ignores the bag and always returns true with the same string.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Default";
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
            // Hidden when IsMain compares equal to false. Any other result leaves the choice
            // visible.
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
