/*
 * A values resolver for the filter type that offers no value list, since GetValues returns null.
 * Names map to values as the same string, and values map back to names through ToString.
 * Non-exclusive values are allowed.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.CustomTypes;


namespace Jalnora.GXplorer.Common.Resolvers
{
    class QueryFilterTypeResolver : IValuesResolver
    {
        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag properties)
        {
            return null;

        }

        /// <summary>
        /// Identity mapping: the name string is itself the stored value.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return name;

        }

        public string GetNameFromValue(object value)
        {
            return value.ToString();
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return true;
        }

        public string[] GetDependencies()
        {
            return new string[] {};
        }

        #endregion
    }
}
