/*
 * Resolves the remote call mode, with "NEVER" as the default. GetValues filters m_values through
 * IsValid, which rejects "REMOTING", so seven of the eight entries are offered. The property is
 * applicable unless IS_WEB_GEN compares equal to true. IS_WEB_GEN is its only dependency. Many
 * resolvers here base their visibility on the mode chosen here.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAREMOTE_CALLSResolver: JAVAResourceResolverBase, IDefaultResolver, IValuesResolver, IApplyResolver, IValidResolver
	{
		#region Methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "NEVER";
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The lambda passes each item's Value to IsValid together with the same property bag.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}

		public object GetValueFromName(string name)
		{
			// Lookups search the full m_values, so "Using .Net Remoting" still maps to "REMOTING"
			// even though GetValues leaves that entry out.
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

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (0 == TypedCompare(propertyBag, value, "REMOTING"))
				return false;
			else
				return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Compares against the bool true, not a string; any non-match makes the property
			// applicable.
			if (0 != TypedCompare(propertyBag, "IS_WEB_GEN", true))
				return true;
			else
				return false;
		}

		private static ValuesItem[] m_values = new ValuesItem[] { 
		new ValuesItem("NEVER", "No"),
		new ValuesItem("SUN_RMI", "Using Sun's RMI"),
		new ValuesItem("CORBA", "Using CORBA"),
		new ValuesItem("VBROKER", "Using VisiBroker"),
		new ValuesItem("DCOM", "Using DCOM"),
		new ValuesItem("HTTP_STATELESS", "Using Stateless HTTP"),
		new ValuesItem("HTTP_STATEFUL", "Using Stateful HTTP"),		
		new ValuesItem("REMOTING", "Using .Net Remoting"),
		};

		private static string[] m_dependencies = 
											   new string[] { 
															"IS_WEB_GEN",
															};


		#endregion
	}
}
