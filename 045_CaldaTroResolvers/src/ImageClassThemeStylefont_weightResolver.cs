/*
 * Resolves font-weight from a static table of fourteen name/value pairs, which the base class
 * GetValue and GetName helpers search in both directions.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageClassThemeStylefont_weightResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The entries are the empty pair, four keywords, then 100 to 900 in steps of 100. The
		/// numeric weights are stored as strings, not integers.
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),new ValuesItem("normal", "normal"),new ValuesItem("bold", "bold"),new ValuesItem("bolder", "bolder"),new ValuesItem("lighter", "lighter"),new ValuesItem("100", "100"),new ValuesItem("200", "200"),new ValuesItem("300", "300"),new ValuesItem("400", "400"),new ValuesItem("500", "500"),new ValuesItem("600", "600"),new ValuesItem("700", "700"),new ValuesItem("800", "800"),new ValuesItem("900", "900")
		};

		#region IValuesResolver Members

		/// <summary>
		/// Returns the shared array whatever propertyBag holds.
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


		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
