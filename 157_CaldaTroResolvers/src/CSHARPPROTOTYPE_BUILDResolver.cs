/*
 * Chooses between "N" (Standard) and "Y" (Incremental), defaulting to "N". Its value drives
 * CSHARPCSHARP_CFG_HNDLRResolver, which hides its own setting and reports a default when this
 * property is "Y".
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPPROTOTYPE_BUILDResolver : CSHARPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "N";
			return true;
		}
		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// The codes "N" and "Y" are the strings that other resolvers compare against, so changing
		/// them here affects those resolvers.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem ("N","Standard"),
			new ValuesItem ("Y","Incremental")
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
