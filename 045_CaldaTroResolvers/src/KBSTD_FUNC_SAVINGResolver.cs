/*
 * Resolver for STD_FUNC_SAVING that offers Yes and No, each with a descriptive label, and defaults
 * to Yes.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class KBSTD_FUNC_SAVINGResolver : KBResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// The stored values are the strings Yes and No, and the default "Yes" matches the first
		/// entry.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("Yes","Allows only standard functions on saving"),
			new ValuesItem("No","Allows non-standard functions on saving")
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}
		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Returns the shared static array itself, unfiltered, so both entries are always offered.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Lookups in both directions go through the base helpers over this same two-entry table.
		/// </summary>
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
		public string[] GetDependencies()
		{
			return null;
		}

	}
}
