/*
 * Resolver for a subprocess property coded N for Nested or C for Chained, defaulting to N. Its
 * visibility depends on another property: it is shown only when TypedCompare of PWFSubProcessType
 * against R returns 0. It lists PWFSubProcessType as its dependency, which declares that relation.
 * Conversions go through the base GetValue and GetName helpers over the static table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskPrcNestedResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        #region Variables
        /// <summary>
        /// Returned by GetDependencies; it names the property that IsVisible compares.
        /// </summary>
        static private string[] m_dependencies = 
        { 
            "PWFSubProcessType",
        };
        #endregion

        #region Values
        /// <summary>
        /// Static table; the default N is its first code.
        /// </summary>
        static private ValuesItem[] m_values = 
        {
            new ValuesItem(@"N", @"Nested"),
            new ValuesItem(@"C", @"Chained"),
        };
        #endregion
        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "N";

            return true;
        }
        #endregion



        #region IResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            bool result = true;
            // Any nonzero comparison result returns false at once; only a result of 0 reaches the
            // true return below.
            if (TypedCompare (propertyBag, "PWFSubProcessType", "R") != 0) 
            {
                return false;
            }

            result = true;
            return result;
        }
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
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }
        public string[] GetDependencies()
        {
            // Returns the shared static array itself, so every caller gets the same instance.
            return m_dependencies;
        }
        #endregion
    }
}
