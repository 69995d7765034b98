/*
 * Offers a fixed four-entry alignment list (Default, Left, Center, Right) and maps names to values
 * and back by passing that list to the base GetValue and GetName helpers.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class  AttributeSDClassThemeStyleSDThemeLabelHorizontalAlignmentResolver : AttributeSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("Default", "Default"),
			new ValuesItem("Left", "Left"),
			new ValuesItem("Center", "Center"),
			new ValuesItem("Right", "Right"),
		};
		/// <summary>
		/// Ignores the property bag, so every context gets the same static array.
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
