/*
 * Offers a closed list of four format choices for the GxFormat property, defaults to the first
 * one, and hides the property for formula attribute types. GetValueFromName and GetNameFromValue
 * convert between numbers and display names through base helpers that work on the same table
 * GetValues returns.
 */
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common;

	internal sealed class HTMLSPANGxFormatResolver : HTMLSPANResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Values 0 to 3 with their display names; the default value 0 maps to Text.
		/// </summary>
		static ValuesItem[] m_values =
			{ new ValuesItem(0, "Text"),
				new ValuesItem(1, "HTML"),
				new ValuesItem(2, "Raw HTML"),
				new ValuesItem(3, "Text with meaningful spaces")
			};
		static string[] m_dependencies = { "AttID" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// FormulaNumeric hides this property as well, unlike the color and fill resolvers.
			if (this.TypedCompareFromContext(propertyBag, "AttType", GxAttType.FormulaNumeric) == 0)
				return false;
			if (this.TypedCompareFromContext(propertyBag, "AttType", GxAttType.FormulaText) == 0)
				return false;
			if (this.TypedCompareFromContext(propertyBag, "AttType", GxAttType.FormulaVarchar) == 0)
				return false;
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			// Returning false means the values cannot be combined, so only one choice is held at a
			// time.
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
