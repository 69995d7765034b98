/*
 * Gives a text block theme style property a fixed list of five string choices: an empty entry,
 * none, left, right and both. Name and value lookups pass that same static array to the base class
 * helpers GetValue and GetName.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockClassThemeStyleclearResolver : TextBlockClassThemeStyleResourceResolverBase, IValuesResolver
	{
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Returns the shared static array itself, not a copy, and ignores propertyBag.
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
		
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("left", "left"),
			new ValuesItem("right", "right"),
			new ValuesItem("both", "both"),
		};

		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
