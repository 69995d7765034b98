/*
 * Resolves a two-choice property with the codes "First" and "Startup", labelled as connecting at
 * first request or at application startup. The default is "First" and the full list is offered
 * regardless of the bag. The field is hidden when ACCESS_TECHNO is "AS/400 Native" or
 * "EMBEDDED_SQL"; visibility is the only rule that reads ACCESS_TECHNO, which is why it is the one
 * dependency.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXCS_CONNECTResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("First", "At first request"), 
			new ValuesItem("Startup", "At application startup")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "First";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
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

		private static string[] m_dependencies = new string[] 
			{ "ACCESS_TECHNO" };
        public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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
	}
}
