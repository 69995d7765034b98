/*
 * Offers seven date-format choices stored as short codes with their patterns as names, defaulting
 * to "L". GetValues returns the whole list unfiltered, and no dependencies are reported.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPCTOD_FMTResolver : VFPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		// Valores 'Values':
		private static ValuesItem[] m_values = {
			new ValuesItem( "ENG", "mm/dd/yy" ),
			new ValuesItem( "SPA", "dd/mm/yy" ),
			new ValuesItem( "YMD", "yy/mm/dd" ),
			new ValuesItem( "ENG4", "mm/dd/yyyy" ),
			new ValuesItem( "SPA4", "dd/mm/yyyy" ),
			new ValuesItem( "Y4MD", "yyyy/mm/dd" ),
			new ValuesItem("L", "Language Dependent")
		};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// This is the last entry's stored value, so the default is the one choice with no
			// fixed pattern.
			value = "L";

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
