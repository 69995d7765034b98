/*
 * Resolves vertical-align from a nine-entry static table in which each name equals its value;
 * GetValues and the two base class lookups all share that table.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageClassThemeStylevertical_alignResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Entries are empty, baseline, sub, super, top, text-top, middle, bottom and text-bottom,
		/// and GetValues returns them in this order.
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),new ValuesItem("baseline", "baseline"),new ValuesItem("sub", "sub"),new ValuesItem("super", "super"),new ValuesItem("top", "top"),new ValuesItem("text-top", "text-top"),new ValuesItem("middle", "middle"),new ValuesItem("bottom", "bottom"),new ValuesItem("text-bottom", "text-bottom")
		};

		#region IValuesResolver Members

		/// <summary>
		/// The propertyBag argument is not read.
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

		/// <summary>
		/// Always false.
		/// </summary>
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
