/*
 * Offers two display modes stored as "NC_LB" and "DD_LB", defaulting to "NC_LB". The whole static
 * list is returned, and GetDependencies returns null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPGRID_LISTBOXResolver : VFPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		// Valores 'Values':
		private static ValuesItem[] m_values = {
			new ValuesItem("NC_LB", "Show Descriptions Only"),
			new ValuesItem("DD_LB", "Show Values And Descriptions")
		};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "NC_LB";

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
