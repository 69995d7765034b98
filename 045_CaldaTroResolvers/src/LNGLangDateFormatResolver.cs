/*
 * Supplies the LangDateFormat property with a fixed list of five format codes and a default of
 * "ENG". It translates between codes and display names by passing the same static table to the
 * base GetValue and GetName helpers.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	using CaldaTro.Common;
	using CaldaTro.Common.Objects;

    internal sealed class LNGLangDateFormatResolver : LNGResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "ENG";
            return true;
        }

        /// <summary>
        /// Returns the whole static array unfiltered, because this resolver has no IsValid check.
        /// Callers receive a reference to the shared array itself, not a copy.
        /// </summary>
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
        /// Codes are not all three letters: "ANSI" has four, and its display name states the Y/M/D
        /// ordering.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("ENG", "English"),
			new ValuesItem("POR", "Portuguese"),
			new ValuesItem("SPA", "Spanish"),
			new ValuesItem("ITA", "Italian"),
			new ValuesItem("ANSI", "ANSI (Y/M/D)")
		};
	}
}
