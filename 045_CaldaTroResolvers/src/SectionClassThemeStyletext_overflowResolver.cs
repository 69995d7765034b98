/*
 * Offers the text overflow choices for a theme style property. GetValues returns the static
 * three-entry table, and both conversion methods delegate to the base class with that same table.
 * Dependencies come back null, and the non-exclusive flag is false.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStyletext_overflowResolver : SectionClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return SectionClassThemeStyletext_overflowResolver.m_values;
		}

		/// <summary>
		/// The lookup is done by the base class against m_values.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return base.GetValue(SectionClassThemeStyletext_overflowResolver.m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(SectionClassThemeStyletext_overflowResolver.m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("clip", "clip"),
			new ValuesItem("ellipsis", "ellipsis")
		};
	}
}
