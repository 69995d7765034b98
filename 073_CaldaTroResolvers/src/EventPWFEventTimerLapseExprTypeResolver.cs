/*
 * Gives the timer lapse expression type its fixed choices "R" (Rule) and "P" (Procedure),
 * defaulting to "R". The RuleTxt resolver shows its property on "R" and the App resolver shows its
 * property on "P".
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EventPWFEventTimerLapseExprTypeResolver : EventResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = { 
			new ValuesItem("R", "Rule"), 
			new ValuesItem("P", "Procedure")
		};

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// With this default the rule text is visible and the procedure property hidden until
			// the value becomes "P".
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
