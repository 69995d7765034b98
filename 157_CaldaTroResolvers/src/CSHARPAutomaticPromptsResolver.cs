/*
 * Offers a fixed Yes/No choice list for one property and maps between stored values and display
 * names through the base class helpers. It has no default and no dependencies, and allows only a
 * single selection.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPAutomaticPromptsResolver : CSHARPResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Shared by every instance; each entry's value and display text are identical here.
		/// </summary>
		private static ValuesItem[] m_values = { new ValuesItem("Yes", "Yes"), new ValuesItem("No", "No") };

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		#endregion
		#region IResolver Members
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
	}
}
