/*
 * Supplies the fixed choices for the conditional event type, "R" for Rule and "P" for Procedure,
 * with "R" as the default. The App and RuleTxt resolvers show their properties depending on which
 * of these codes is set.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EventPWFEventCndTypeResolver : EventResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = { 
			new ValuesItem("R", "Rule"), 
			new ValuesItem("P", "Procedure")
		};

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "R";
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
			// Name-to-value and value-to-name lookups both go through base helpers over the same
			// static array, so adding an item here updates both directions.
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
