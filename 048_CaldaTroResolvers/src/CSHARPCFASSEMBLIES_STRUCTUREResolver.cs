/*
 * Offers a two-way choice of assembly layout, FOLDERS or MAIN, and defaults to MAIN. The list is
 * fixed and reads no other property.
 */
using System.Collections.Generic;

using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFASSEMBLIES_STRUCTUREResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "MAIN";
			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Pairs of stored value and label. GetValueFromName and GetNameFromValue translate between
		/// the two through the base lookups.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("FOLDERS", "By Folder"),
			new ValuesItem("MAIN", "By Main"),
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
		/// Returns null because neither the default nor the value list depends on another property.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
