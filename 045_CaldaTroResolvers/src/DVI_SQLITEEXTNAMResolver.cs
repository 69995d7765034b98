using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Property values resolver for the EXTNAM property
	/// </summary>
	internal sealed class DVI_SQLITEEXTNAMResolver : DVI_SQLITEResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Values
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("YES", "Yes"),
			new ValuesItem("NO", "No")
		};

		/// <summary>
		/// IDefaultResolver.GetDefaultValue
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Matches the loader's DefaultValue "YES" for EXTNAM and the first entry of m_values.
			value = "YES";
			return true;
		}

		/// <summary>
		/// IValuesResolver.GetValues
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// IValuesResolver.GetValueFromName
		/// </summary>
		public object GetValueFromName(string name)
		{
			// Lookup goes through the base helper over the same two entries that GetValues
			// exposes.
			return base.GetValue(m_values, name);
		}

		/// <summary>
		/// IValuesResolver.GetNameFromValue
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		/// <summary>
		/// IValuesResolver.GetNonExclusiveValuesSupported
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			// Exclusive choice: either YES or NO, never both.
			return false;
		}

		/// <summary>
		/// Return all property names on which this resolver depends
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
