/*
 * Hidden True/False setting whose stored values are integers rather than strings, defaulting to 1.
 * Conversions in both directions hand one static table to the base helpers, and no dependencies
 * are declared.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPDKL_CLR_STORE_PROCSResolver : CSHARPResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion

		#region IVisibleResolver Members

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Entries hold int values, so the default 1 from GetDefaultValue has the same type as the
		/// "True" entry; most other resolvers here use string codes instead.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem (1,"True"),
			new ValuesItem (0,"False")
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
