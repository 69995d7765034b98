/*
 * Supplies a choice between "ol" (shown as "On Line") and "se" (shown as "Standard Engine"),
 * defaulting to "ol". The property applies only for the EMBEDDED_SQL and JDBC access technologies.
 * ACCESS_TECHNO is therefore its one dependency.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXINFORMIX_SERVERResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "ol";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Each branch compares against a single technology; for example, ACCESS_TECHNO "ODBC"
			// fails both comparisons and makes the property not applicable.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
			{
				return true;
			}
			return false;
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

		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("ol", "On Line"),
			new ValuesItem("se", "Standard Engine")
		};

		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
	}
}
