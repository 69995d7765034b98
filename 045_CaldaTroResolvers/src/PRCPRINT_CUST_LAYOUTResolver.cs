/*
 * Defines a Yes/No/UMPV property that defaults to UMPV, using the same three values as the CONFIRM
 * resolver. GetValues returns the static table itself, and value and name lookups are handed to
 * the base class helpers.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
    /// Propiedad PRINT_CUST_LAYOUT.
	/// </summary>
	internal sealed class PRCPRINT_CUST_LAYOUTResolver : PRCResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
		{
            new ValuesItem("Yes", "Yes"),
            new ValuesItem("No", "No"),
            new ValuesItem("UMPV", "Use Environment property value")
		};

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // UMPV is the stored value; its display text is the longer label in the table.
            value = "UMPV";
            return true;
        }

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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
			return null;
		}
	}
}
