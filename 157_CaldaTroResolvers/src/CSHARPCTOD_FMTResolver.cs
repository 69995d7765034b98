/*
 * Offers seven date-format choices for one property, with a default of "L", the language-dependent
 * entry. It translates between stored codes and display patterns through the base class lookups.
 * The list is the same for every property bag, and only one value may be chosen.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCTOD_FMTResolver : CSHARPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Codes ending in 4 pair with four-digit-year patterns, and the default "L" is the last
		/// entry.
		/// </summary>
		private static ValuesItem[] m_values = 
			{
				new ValuesItem("ENG", "mm/dd/yy"),
				new ValuesItem("SPA", "dd/mm/yy"),
				new ValuesItem("YMD", "yy/mm/dd"),
				new ValuesItem("ENG4", "mm/dd/yyyy"),
				new ValuesItem("SPA4", "dd/mm/yyyy"),
				new ValuesItem("Y4MD", "yyyy/mm/dd"),
				new ValuesItem("L", "Language Dependent")
			};

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "L";
			return true;
		}
		#endregion
		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		#endregion
		#region IResolver Members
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
