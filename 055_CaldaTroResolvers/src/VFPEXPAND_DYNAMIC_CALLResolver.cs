/*
 * Describes a Yes/No property whose default is "No". Its values are a fixed list, with no
 * visibility rule and no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPEXPAND_DYNAMIC_CALLResolver : VFPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		// Valores 'Values':
		private static ValuesItem[] m_values = {
			new ValuesItem( "Yes", "Yes" ),
			new ValuesItem( "No", "No" )
		};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// This is the stored value of the second entry, not the first.
			value ="No";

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
