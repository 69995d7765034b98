/*
 * Lists the two choices of a yes/no property and maps between their stored values and display
 * names; it gives no default and has no validity rule.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class AutomaticPromptsResolver : SharedResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
										{
											new ValuesItem("Yes", "Yes"),
											new ValuesItem("No", "No")
										};

		/// <summary>
		/// Both entries are returned whatever the bag holds, and neither one defers to the
		/// environment.
		/// </summary>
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
	}
}
