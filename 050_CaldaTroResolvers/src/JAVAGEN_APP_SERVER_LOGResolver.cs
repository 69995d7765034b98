/*
 * Resolves a Yes/No property stored as "1" or "0", with "0" as the default, and hides it when
 * REMOTE_CALLS is "NEVER". Other resolvers read this value as GEN_APP_SERVER_LOG, and a "0" here
 * hides both the APP_SERVER_LOG_2CONSOLE and ORB_LOG properties.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAGEN_APP_SERVER_LOGResolver: JAVAResourceResolverBase, IDefaultResolver, IValuesResolver, IVisibleResolver
	{
		#region Methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default "0" matches the No item in m_values, so it is shown as "No".
			value = "0";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(0==TypedCompare(propertyBag, "REMOTE_CALLS", "NEVER"))
				return false;

			return true;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

		#region Members

		/// <summary>
		/// "1" (Yes) comes before "0" (No) in the list that GetValues returns.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { 
				new ValuesItem("1", "Yes"), 
				new ValuesItem("0", "No")};

		private static string[] m_dependencies = 
											   new string[] { 
															"REMOTE_CALLS"
															};

		#endregion
	}
}
