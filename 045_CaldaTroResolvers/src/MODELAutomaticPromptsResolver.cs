/*
 * Offers a two-choice Yes/No list for its property, defaults it to Yes and shows it only when
 * ModelType compares equal to Design.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELAutomaticPromptsResolver : MODELResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") != 0)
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
			// Looks the name up in the shared m_values table, so it resolves only the two listed
			// entries.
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
		/// Each entry holds the same text in both positions, so name and value lookups return the
		/// same string.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("No", "No")};

		/// <summary>
		/// ModelType is read by IsVisible.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"ModelType"};
	}
}
