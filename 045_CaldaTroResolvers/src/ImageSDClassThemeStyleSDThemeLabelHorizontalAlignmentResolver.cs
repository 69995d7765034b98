/*
 * Offers a fixed, single-choice list of horizontal label alignments: Default, Left, Center, Right.
 * Lookups from name to value and from value to name go through base helpers over the same static
 * array, and no dependencies are declared.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageSDClassThemeStyleSDThemeLabelHorizontalAlignmentResolver : ImageSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}
		/// <summary>
		/// False means only one item from the list can be chosen at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		/// <summary>
		/// In every item the two strings are identical, so the name and the stored value match.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
	new ValuesItem("Default", "Default"),
	new ValuesItem("Left", "Left"),
	new ValuesItem("Center", "Center"),
	new ValuesItem("Right", "Right"),
	} ;
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
