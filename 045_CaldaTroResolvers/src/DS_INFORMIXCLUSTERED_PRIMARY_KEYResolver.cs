/*
 * Supplies a Yes/No property for Informix data sources whose stored values "Yes" and "No" are
 * shown as "Clustered" and "Not clustered", with "Yes" as the default. It is hidden when MAIN_DS
 * is false, and it applies only when PRIMARY_KEY_TYPE is "IDX". Both keys are returned as
 * dependencies so that the caller can recheck the property when either one changes.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXCLUSTERED_PRIMARY_KEYResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Any other PRIMARY_KEY_TYPE makes the property not applicable, including the "PK" default
		/// supplied by the primary-key-type resolver.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "PRIMARY_KEY_TYPE", "IDX") == 0)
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

		/// <summary>
		/// In each pair the first string is the stored value and the second is its label, so the
		/// "Yes" default matches the first entry.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("Yes", "Clustered"),
			new ValuesItem("No", "Not clustered")
		};

		/// <summary>
		/// Lists both keys read by IsVisible and IsApplicable, so neither check can go stale.
		/// </summary>
		private static string[] m_dependencies = new string[] { "MAIN_DS", "PRIMARY_KEY_TYPE" };
	}
}
