/*
 * Resolves a Yes/No property stored as "1" or "0", with "0" as the default. It is hidden when
 * REMOTE_CALLS is "NEVER" or when GEN_APP_SERVER_LOG is "0". Those two properties are also the
 * ones GetDependencies reports.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAAPP_SERVER_LOG_2CONSOLEResolver: JAVAResourceResolverBase, IDefaultResolver, IValuesResolver, IVisibleResolver
	{
		#region Methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "0";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Each test can hide the property on its own: REMOTE_CALLS "CORBA" with
			// GEN_APP_SERVER_LOG "0" still returns false at the second check.
			if(0==TypedCompare(propertyBag, "REMOTE_CALLS", "NEVER"))
				return false;
			if(0==TypedCompare(propertyBag, "GEN_APP_SERVER_LOG", "0"))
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
		/// Each item pairs a stored value with its name, so the name "Yes" maps to the value "1".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { 
				new ValuesItem("1", "Yes"), 
				new ValuesItem("0", "No")};

		private static string[] m_dependencies = 
											   new string[] { 
															"REMOTE_CALLS",
															"GEN_APP_SERVER_LOG"
															};

		#endregion
	}
}
