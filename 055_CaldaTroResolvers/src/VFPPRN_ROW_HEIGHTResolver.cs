/*
 * Offers two choices stored as "GXGRID" and "CN10", defaulting to "GXGRID". The static list is
 * returned whole, with no visibility rule and no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPPRN_ROW_HEIGHTResolver : VFPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		// Valores 'Values':
		private static ValuesItem[] m_values = {
			new ValuesItem("GXGRID", "EldeRen Grid"),
			new ValuesItem("CN10", "Courier New, 10")
		};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
      // The default uses the stored code of the first entry.
      value = "GXGRID";

			return true;
		}
		#endregion

		#region IValuesResolver
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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
		#endregion
	
		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
