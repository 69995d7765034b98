/*
 * Offers three translation choices, Static, RunTime and None, defaults to None and shows the
 * property only when ModelType compares equal to Prototype. RunTime is allowed only for
 * GeneratedLanguage 11, 15 or 22, and the value list drops any choice that IsValid rejects.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELTranslationTypeResolver : MODELResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "None";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Prototype") != 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only RunTime can fail: with GeneratedLanguage 5 it is rejected, while Static and
			// None pass for every language, including the default None.
			if (TypedCompare(propertyBag, value, "RunTime") == 0 && Compare(propertyBag, "GeneratedLanguage", "11") != 0 && Compare(propertyBag, "GeneratedLanguage", "15") != 0 && Compare(propertyBag, "GeneratedLanguage", "22") != 0)
			{
				return false;
			}
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Filters on each call against the current bag, so with GeneratedLanguage 11 all three
			// entries come back and with 5 only Static and None.
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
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

		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("Static", "Static"),
			new ValuesItem("RunTime", "Run-time"),
			new ValuesItem("None", "No translation")};

		/// <summary>
		/// GeneratedLanguage feeds IsValid and so GetValues; ModelType feeds IsVisible.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"GeneratedLanguage", "ModelType"};
	}
}
