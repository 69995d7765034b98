/*
 * Supplies the key-type choice "PK", "IDX" or "CNST", defaulting to "PK". The property is hidden
 * when MAIN_DS is false and depends only on that key. The value chosen here drives the
 * clustered-primary-key property, which applies only when this is "IDX".
 */
using Jalnora.Common.Properties;
using System;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXPRIMARY_KEY_TYPEResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "PK";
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
		/// Changing the "IDX" string here would stop the clustered-primary-key property, which
		/// compares against that exact string, from ever applying.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("PK", "Primary key"),
			new ValuesItem("IDX", "Index"),
			new ValuesItem("CNST", "Constraint")
		};

		private static string[] m_dependencies = new string[] { "MAIN_DS" };
	}
}
