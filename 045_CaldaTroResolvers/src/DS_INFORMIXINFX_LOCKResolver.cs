/*
 * Supplies a single choice among "NONE", "PAGE" and "ROW", each with a descriptive label,
 * defaulting to "NONE". The property is always visible and applicable because it declares neither
 * rule, and it returns null for dependencies.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXINFX_LOCKResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "NONE";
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

		/// <summary>
		/// "NONE" is the default, so by default no lock level is specified.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("NONE", "Do not specify lock level"),
			new ValuesItem("PAGE", "Use page level locking"),
			new ValuesItem("ROW", "Use row level locking")
		};
	}
}
