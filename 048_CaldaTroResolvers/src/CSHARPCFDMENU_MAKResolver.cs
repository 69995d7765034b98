/*
 * Defines a yes/no switch stored as uppercase YES or NO, with a default of YES, a fixed list and
 * no dependencies.
 */
using System.Collections.Generic;

using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFDMENU_MAKResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "YES";
			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// The stored values are uppercase and the labels are mixed case, so any comparison against
		/// this property must use YES or NO.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("YES", "Yes"),
			new ValuesItem("NO", "No"),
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
