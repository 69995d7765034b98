/*
 * Provides EXTNAM's default "YES" and its two choices, "YES"/"Yes" and "NO"/"No". Conversion
 * between name and value goes through the base class helpers GetValue and GetName, which receive
 * that list.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class DVI_MYSQLEXTNAMResolver : DVI_MYSQLResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Because it is static and returned directly by GetValues, every caller and every instance
		/// shares this one array.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("YES", "Yes"), new ValuesItem("NO", "No") };
		
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "YES";
			return true;
		}

		#endregion

		#region IValuesResolver Members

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
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
