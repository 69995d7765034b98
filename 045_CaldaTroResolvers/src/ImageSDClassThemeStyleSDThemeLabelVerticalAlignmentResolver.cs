/*
 * Offers a fixed, single-choice list of vertical label alignments: Default, Top, Middle, Bottom.
 * Both lookup directions go through base helpers over one static array, and no dependencies are
 * declared.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageSDClassThemeStyleSDThemeLabelVerticalAlignmentResolver : ImageSDClassThemeStyleResourceResolverBase, IValuesResolver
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
		/// False means only one item can be selected at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		/// <summary>
		/// In every item the two strings are identical, so translating between name and value
		/// leaves the text unchanged.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
	new ValuesItem("Default", "Default"),
	new ValuesItem("Top", "Top"),
	new ValuesItem("Middle", "Middle"),
	new ValuesItem("Bottom", "Bottom"),
	} ;
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
