/*
 * Supplies the LangTimeFormat property with a 12-hour or 24-hour choice, defaults to "12", and
 * maps between codes and display names through the base helpers over one static table.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	using CaldaTro.Common;
	using CaldaTro.Common.Objects;

    internal sealed class LNGLangTimeFormatResolver : LNGResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "12";
            return true;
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

        public new string[] GetDependencies()
        {
            return null;
        }

        /// <summary>
        /// Values are the strings "12" and "24", not numbers. The default "12" set above therefore
        /// matches the first entry as a string, whereas an int 12 would be an object of a different
        /// type.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("12", "12 hour format"),
			new ValuesItem("24", "24 hour format")
		};
	}
}
