/*
 * Offers the three levels SecurityNone, SecurityLow and SecurityHigh, shown as None,
 * Authentication and Authorization. Only values are supplied: there is no default, visibility or
 * read-only rule, and GetNonExclusiveValuesSupported returns false.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Genera el listado de valores para la propiedad IntegratedSecurityLevel.
	/// </summary>
	internal sealed class PRCIntegratedSecurityLevelResolver : PRCResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =
		{
			new ValuesItem("SecurityNone", "None"),
			new ValuesItem("SecurityLow", "Authentication"),
			new ValuesItem("SecurityHigh", "Authorization")
		};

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
