/*
 * Resolves a Yes/No property whose stored values are the same as their names, with "Yes" as the
 * default. The property is hidden whenever REMOTE_CALLS is "NEVER". REMOTE_CALLS is the only
 * reported dependency, and it is the one property IsVisible reads.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAAUTORELOADResolver: JAVAResourceResolverBase, IDefaultResolver, IValuesResolver, IVisibleResolver
	{
		#region Methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default "Yes" is itself an entry in m_values, so it maps back to the name "Yes".
			value = "Yes";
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
		/// Value and name are the same string in each item, so the name-to-value and value-to-name
		/// lookups map "Yes" to "Yes" and "No" to "No".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { 
				new ValuesItem("Yes", "Yes"), 
				new ValuesItem("No", "No")};

		private static string[] m_dependencies = 
											   new string[] { 
															"REMOTE_CALLS"
															};

		#endregion
	}
}
