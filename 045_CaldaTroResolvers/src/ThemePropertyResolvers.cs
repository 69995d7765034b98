/*
 * Defines the basic resolvers for the Theme properties ThemeTemplateName and ThemeType.
 */
using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Common.Classes;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;

using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Adds only a null dependency list to its base class.
	/// </summary>
	internal sealed class ThemeThemeTemplateNameResolver : ThemeResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}

	/// <summary>
	/// Makes ThemeType read-only with the default "idWeb" and a closed list of two values, and maps
	/// names and values through the inherited GetValue and GetName. The default has to stay equal
	/// to the first entry's stored value and to the DefaultValue that ThemeDefinitionLoader sets.
	/// </summary>
	internal sealed class ThemeThemeTypeResolver : ThemeResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idWeb";
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag) { return true; }

		/// <summary>
		/// The same static array is returned by each GetValues call, in this order.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("idWeb", "Web"),
				new ValuesItem("idSD", "Smartdevice"),
			};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }

		public object GetValueFromName(string name) { return this.GetValue(m_values, name); }

		public string GetNameFromValue(object value) { return this.GetName(m_values, value); }

		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}
}
