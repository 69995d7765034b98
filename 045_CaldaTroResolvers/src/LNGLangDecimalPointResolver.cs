/*
 * Supplies the LangDecimalPoint property with two separator choices, defaults to ".", and
 * translates between a choice's code and its display name through the base helpers over one static
 * table.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	using CaldaTro.Common;
	using CaldaTro.Common.Objects;

    internal sealed class LNGLangDecimalPointResolver : LNGResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default "." is the Value of the first table entry, so it is one of the listed
            // choices.
            value = ".";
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
        /// Values are the separator characters themselves, held as strings, while display names
        /// quote them. For example, the name "',' Comma" corresponds to the value ",".
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem(".", "'.' Point"),
			new ValuesItem(",", "',' Comma")
		};
	}
}
