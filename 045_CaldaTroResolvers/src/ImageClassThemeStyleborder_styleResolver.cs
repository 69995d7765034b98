/*
 * Resolves CSS border-style names from one static table that pairs each name with an identical
 * string value, and looks names and values up in both directions through the base class helpers
 * over that table.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageClassThemeStyleborder_styleResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Ten entries. The first pairs the empty string with itself, so an empty name maps to an
		/// empty value.
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),new ValuesItem("none", "none"),new ValuesItem("dotted", "dotted"),new ValuesItem("dashed", "dashed"),new ValuesItem("solid", "solid"),new ValuesItem("double", "double"),new ValuesItem("groove", "groove"),new ValuesItem("ridge", "ridge"),new ValuesItem("inset", "inset"),new ValuesItem("outset", "outset")
		};

		#region IValuesResolver Members

		/// <summary>
		/// Ignores propertyBag and returns the shared static array itself.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		#endregion

		#region IResolver Members

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		#endregion

		#region IValuesResolver Members

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion

		#region IResolver Members


		/// <summary>
		/// Returns null rather than an empty array.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
