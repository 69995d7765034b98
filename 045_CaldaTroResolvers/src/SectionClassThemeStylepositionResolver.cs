/*
 * Restricts position to a fixed list of keywords and converts between a choice's name and its
 * value through the base class GetValue and GetName helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStylepositionResolver : SectionClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Six entries: the empty blank choice, then static, relative, absolute, fixed and inherit,
		/// each with identical name and value.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("",""),
			new ValuesItem("static", "static"),
			new ValuesItem("relative", "relative"),
			new ValuesItem("absolute", "absolute"),
			new ValuesItem("fixed", "fixed"),
			new ValuesItem("inherit", "inherit"),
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
