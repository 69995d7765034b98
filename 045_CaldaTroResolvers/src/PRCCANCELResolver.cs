/*
 * Defines a two-choice property, YES or NO, that defaults to YES. Value and name lookups are
 * answered from one shared static table through the base class helpers.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Propiedad CANCEL.
	/// </summary>
	internal sealed class PRCCANCELResolver : PRCResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
		{
            new ValuesItem("YES", "Yes"),
            new ValuesItem("NO", "No")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the stored value YES, in the same upper case as the table entry, not
			// its display text.
			value = "YES";
			return true;
		}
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
			return null;
		}
	}
}
