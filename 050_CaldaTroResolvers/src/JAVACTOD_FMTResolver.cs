/*
 * Offers seven date formats for a property and defaults to L, with no dependencies.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVACTOD_FMTResolver : JAVAResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// L is the value of the last item in m_values, so GetNameFromValue turns this default into
		/// the name Language Dependent.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "L";
			return true;
		}

		/// <summary>
		/// The two-digit-year formats come first, then the four-digit ones. Each name shows the
		/// day, month and year order; for example, SPA4 is named dd/mm/yyyy.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("ENG", "mm/dd/yy"),
			new ValuesItem("SPA", "dd/mm/yy"),
			new ValuesItem("YMD", "yy/mm/dd"),
			new ValuesItem("ENG4", "mm/dd/yyyy"),
			new ValuesItem("SPA4", "dd/mm/yyyy"),
			new ValuesItem("Y4MD", "yyyy/mm/dd"),
			new ValuesItem("L", "Language Dependent")
		};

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
	}
}
