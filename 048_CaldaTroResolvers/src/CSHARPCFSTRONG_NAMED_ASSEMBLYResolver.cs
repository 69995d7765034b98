/*
 * Defines the strong-naming switch as uppercase NO or YES, with a default of NO, a fixed list and
 * no dependencies. ASSEMBLY_VERSION hides itself while this value is NO, so that setting appears
 * only once YES is chosen.
 */
using System.Collections.Generic;

using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFSTRONG_NAMED_ASSEMBLYResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "NO";
			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// NO is listed first and is also the default.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("NO", "No"),
			new ValuesItem("YES", "Yes"),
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
		#endregion

		#region IDependentResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
