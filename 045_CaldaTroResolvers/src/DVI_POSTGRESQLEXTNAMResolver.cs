using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Property values resolver for the EXTNAM property
	/// </summary>
	internal sealed class DVI_POSTGRESQLEXTNAMResolver : DVI_POSTGRESQLResourceResolverBase, IDefaultResolver, IValuesResolver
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
			// Kept equal to the DefaultValue "YES" that the loader sets on EXTNAM, and to the
			// first value name below.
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
			// Converts through the base helper, using the same two-entry list that GetValues
			// returns.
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
			// The choice is exclusive: the value is either YES or NO, never both.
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
