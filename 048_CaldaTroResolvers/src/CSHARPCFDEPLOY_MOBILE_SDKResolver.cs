/*
 * Defines a yes/no deployment switch stored as the strings 1 or 0, with a default of 1, a fixed
 * value list and no dependencies.
 */
using System.Collections.Generic;

using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFDEPLOY_MOBILE_SDKResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Uses the same 1/0 string encoding as the caching switch. The default 1 selects the Yes
		/// entry.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("1", "Yes"),
			new ValuesItem("0", "No"),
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

		/// <summary>
		/// Returns null because the list is the same whatever other properties hold.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
