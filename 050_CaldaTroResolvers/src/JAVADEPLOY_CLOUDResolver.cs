/*
 * Resolves a Yes/No property whose stored values are the same as their names, with "No" as the
 * default. It declares no visibility rule. GetDependencies returns null rather than an array.
 * Several resolvers here read this value as DEPLOY_CLOUD and compare it with "Yes".
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVADEPLOY_CLOUDResolver: JAVAResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region Methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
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
			return null;
		}

		#endregion

		#region Members

		private static ValuesItem[] m_values = new ValuesItem[] {
																	new ValuesItem("Yes", "Yes" ),
																	 new ValuesItem("No", "No" ),
																};

		#endregion
	}
}
