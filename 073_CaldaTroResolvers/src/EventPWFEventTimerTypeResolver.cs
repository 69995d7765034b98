/*
 * Provides the timer kind choices, an empty code for None, "D" for Deadline and "W" for Warning,
 * with "D" as the default and no dependencies.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EventPWFEventTimerTypeResolver : EventResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = { 
			new ValuesItem("", "None"), 
			new ValuesItem("D", "Deadline"),
			new ValuesItem("W", "Warning")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the second entry, not the first, so it resolves to Deadline rather
			// than None.
			value = "D";
			return true;
		}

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

		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
