/*
 * Resolves a Yes/No property that defaults to "Yes" and is hidden when IS_WEB_GEN is true. Since
 * the visibility rule reads IS_WEB_GEN, GetDependencies reports that key.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVACALENDARResolver : JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		/// <summary>
		/// The test is inverted: a zero result against true means web generation is on, and the
		/// property is then hidden. Any other IS_WEB_GEN value leaves it visible.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
			{
				return false;
			}
			return true;
		}

		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("No","No")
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

		/// <summary>
		/// Must stay in step with the keys IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[]
			{
				"IS_WEB_GEN"
			};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
