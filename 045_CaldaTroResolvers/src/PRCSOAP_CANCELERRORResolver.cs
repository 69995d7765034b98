/*
 * Provides a YES/NO property that defaults to YES and is shown only while CALL_PROTOCOL compares
 * equal to SOAP. Its values and lookups come from a shared static table through the base class
 * helpers.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
    /// <summary>
	/// Propiedad SOAP_CANCELERROR.
    /// </summary>
	internal sealed class PRCSOAP_CANCELERRORResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
		{
            new ValuesItem("YES", "Yes"),
            new ValuesItem("NO", "No")
		};
        /// <summary>
        /// CALL_PROTOCOL is declared because IsVisible depends on it.
        /// </summary>
        private static string[] m_dependencies =
		{
			"CALL_PROTOCOL"
		};

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "YES";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Any protocol other than SOAP, such as EJB, gives a nonzero comparison and hides the
            // property.
            if(TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") != 0)
                return false;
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
			return m_dependencies;
		}
	}
}
