/*
 * Supplies the rules for a setting whose choices are "3", "2" and "1", all decided from the
 * ACCESS_TECHNO property. The default, the visibility, whether the setting applies and which
 * choices are offered each come from comparing ACCESS_TECHNO with fixed technology names.
 * GetValues reuses IsValid as its filter, so the offered list changes with the technology.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVECS_CNTDLGResolver: DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
			new ValuesItem[]
		  {
					new ValuesItem("3", "Always"),
					new ValuesItem("2", "Never"),
					new ValuesItem("1", "Automatic")
		  };
		private static string[] m_dependencies =
		  new string[] { "ACCESS_TECHNO" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// With JDBC the default is "2"; with any other ACCESS_TECHNO it is "1", the value
			// IsValid refuses under JDBC.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				value = "1";
			else if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
				value = "2";
			else
			{
				value = null;
				return false;
			}
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only the pair of value "1" with JDBC is refused; for example, under JDBC GetValues
			// yields "3" and "2".
			if ((TypedCompare(propertyBag, value, "1") == 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0))
				return false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Only JDBC and ODBC make this setting apply.
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0))
				return true;
			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, v => IsValid(propertyBag, v.Value));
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
