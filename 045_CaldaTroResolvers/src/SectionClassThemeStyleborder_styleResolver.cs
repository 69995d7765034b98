/*
 * Restricts border style to a fixed list of keywords, offers that list for selection, and converts
 * between names and values with the base class GetValue and GetName helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStyleborder_styleResolver : SectionClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Static and shared by all instances: an empty blank choice followed by nine style
		/// keywords, each with the same name and value.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("",""),
			new ValuesItem("none", "none"),
			new ValuesItem("dotted", "dotted"),
			new ValuesItem("dashed", "dashed"),
			new ValuesItem("solid", "solid"),
			new ValuesItem("double", "double"),
			new ValuesItem("groove", "groove"),
			new ValuesItem("ridge", "ridge"),
			new ValuesItem("inset", "inset"),
			new ValuesItem("outset", "outset")
		};

		#region IValuesResolver Members

		/// <summary>
		/// Returns the shared static array itself and ignores the property bag, so every call sees
		/// the same list.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Delegates the lookup over this list to the base class.
		/// </summary>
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
