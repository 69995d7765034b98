/*
 * Restricts float to a fixed list of keywords and converts between a choice's name and its value
 * through the base class helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStylefloatResolver : SectionClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The empty first pair is a blank choice; none, left and right follow with identical name
		/// and value.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("",""),
			new ValuesItem("none", "none"),
			new ValuesItem("left", "left"),
			new ValuesItem("right", "right")
		};

		#region IValuesResolver Members

		/// <summary>
		/// Returns the shared static array and ignores the property bag.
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

		#endregion
	}
}
