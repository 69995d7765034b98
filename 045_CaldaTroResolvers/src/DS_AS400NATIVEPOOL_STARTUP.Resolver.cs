/*
 * Offers the choices "No" and "Yes" with a default of "No". The setting is visible only under JDBC
 * with PoolRWEnabled not false and UnlimitedRWPool not true, the same gating the pool size
 * resolver uses. The three properties read are its dependencies. GetValues returns both choices
 * unfiltered.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_AS400NATIVEPOOL_STARTUPResolver: DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
			new ValuesItem[]
		  {
					new ValuesItem("No", "No"),
					new ValuesItem("Yes", "Yes")
		  };
		private static string[] m_dependencies =
		  new string[] { "ACCESS_TECHNO", "PoolRWEnabled", "UnlimitedRWPool" };

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}
        
		#endregion


		#region IVisibleResolver Members

		/// <summary>
		/// The checks run in order, and the first one that matches hides the setting. For example,
		/// JDBC with PoolRWEnabled true and UnlimitedRWPool true is hidden by the third test.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
				return false;
			if (TypedCompare(propertyBag, "UnlimitedRWPool", true) == 0)
				return false;

			return true; 
		}
		#endregion
		#region IValuesResolver Members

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
