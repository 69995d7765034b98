/*
 * Offers the connectivity choices idOnline, idOffline and idInherit, and defaults to idOnline.
 * Several other resolvers here compare idConnectivitySupport with idOnline to lock or default
 * their own properties, so this default affects them too.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Genera el listado de valores para la propiedad idConnectivitySupport y su valor por defecto.
    /// </summary>
	internal sealed class PRCidConnectivitySupportResolver : PRCResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values  =
		{
			new ValuesItem("idOnline", "Online"),
			new ValuesItem("idOffline", "Offline"),
			new ValuesItem("idInherit", "Inherit")
		};

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // idOnline is the stored code those resolvers test, not the display text Online.
            value = "idOnline";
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
