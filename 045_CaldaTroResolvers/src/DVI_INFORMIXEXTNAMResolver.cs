/*
 * Gives EXTNAM a default of "YES" and a fixed list of two pairs, "YES"/"Yes" and "NO"/"No". Name
 * and value lookups are handed to the base class helpers GetValue and GetName together with that
 * list.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class DVI_INFORMIXEXTNAMResolver : DVI_INFORMIXResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// GetValues hands back this static array itself, so all instances and callers see the same
		/// array.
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
