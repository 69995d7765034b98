/*
 * Supplies a fixed list of three string values for its property and converts between names and
 * values as plain strings. It offers no default and lists no dependencies.
 */
using System.Collections.Generic;
using System.Collections;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.GXplorer.Common.Objects;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    public class QueryCollectionResolver : IValuesResolver, IDefaultResolver
    {
        public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag properties)
        {
            KBModel m = ResolverHelper.GetModel(properties);
            // The list is the same on every call, whatever the bag holds.
            return new ValueDataCollection(new string[] { "asd", "sad", "hgf" });
        }

        /// <summary>
        /// A name maps to itself as the value, and null becomes "".
        /// </summary>
        public object GetValueFromName(string name)
        {
            if (name == null)
                return "";
            return name;
        }

        /// <summary>
        /// Any non-null value is named by its ToString, and null becomes "".
        /// </summary>
        public string GetNameFromValue(object value)
        {
            if (value == null)
                return "";
            return value.ToString();
        }

        /// <summary>
        /// Only one value can be chosen at a time.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

    }
}
