/*
 * Exposes SORT_ATTRIBUTES as an exclusive Yes/No choice that defaults to Yes and is visible only
 * for AS/400 Native. The same static table feeds both the value list and the base-class name/value
 * conversions. ACCESS_TECHNO is listed as a dependency because IsVisible reads it.
 */
using System.Collections;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVESORT_ATTRIBUTESResolver : DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}
		/// <summary>
		/// Any technology other than AS/400 Native hides the property.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
			{
				return false;
			}
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		/// <summary>
		/// Name and display text are the same for both entries; the default Yes must stay in this
		/// table.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("No", "No")
		};
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
	}
}
