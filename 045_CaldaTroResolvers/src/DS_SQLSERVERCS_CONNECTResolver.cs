/*
 * Supplies a property with two choices, "First" and "Startup", whose labels read "At first
 * request" and "At application startup". GetDefaultValue always returns "First". The property is
 * hidden when ACCESS_TECHNO is "AS/400 Native" or "EMBEDDED_SQL".
 */
using System;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERCS_CONNECTResolver : DS_SQLSERVERResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// In each item the first argument is the stored value and the second is its label.
		/// GetValues returns this array unfiltered, and the name/value lookups search the same
		/// array.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[] { 
			new Jalnora.Common.Properties.ValuesItem("First", "At first request"), 
			new Jalnora.Common.Properties.ValuesItem("Startup", "At application startup") }
		;

		/// <summary>
		/// Names the only property that IsVisible reads.
		/// </summary>
		private static String[] m_dependencies = new string[] { "ACCESS_TECHNO" };

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = "First";
			return true;
		}

		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
			{
				return false;
			}
			return true;
		}

		public IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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

		public String[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
