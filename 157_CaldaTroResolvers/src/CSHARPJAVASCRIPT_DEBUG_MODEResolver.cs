/*
 * Holds a Yes/No choice that defaults to "No" and is shown only for web-generated or HTTP
 * remote-call setups. IsVisible tests IS_WEB_GEN and REMOTE_CALLS in the bag. GetDependencies
 * returns exactly those two names, so a change to either re-evaluates this property.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPJAVASCRIPT_DEBUG_MODEResolver : CSHARPResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = 
			{
				new ValuesItem("Yes", "Yes"),
				new ValuesItem("No", "No"),
			};

		//These dependencies indicate that the current resolver should be refreshed whenever a depedency property is changed in the dialog

		private static string[] m_dependencies = { "IS_WEB_GEN", "REMOTE_CALLS" };

		#region IDefaultResolver implementation
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}
		#endregion
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A zero result from either compare counts as a match. For example, IS_WEB_GEN true
			// keeps it visible whatever REMOTE_CALLS holds.
			if (0 != TypedCompare(propertyBag, "IS_WEB_GEN", true)
				&& 0 != Compare(propertyBag, "REMOTE_CALLS", "HTTP_STATELESS")
				&& 0 != Compare(propertyBag, "REMOTE_CALLS", "HTTP_STATEFUL")
				)
			{
				return false;
			}

			return true;
		}
		#endregion
		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		#endregion
		#region IResolver Members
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
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
