/*
 * Resolves font-style from a static four-entry table (empty, normal, italic and oblique) in which
 * each name is its own value.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageClassThemeStylefont_styleResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),new ValuesItem("normal", "normal"),new ValuesItem("italic", "italic"),new ValuesItem("oblique", "oblique")
		};

		#region IValuesResolver Members

		/// <summary>
		/// propertyBag is not read.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		#endregion

		#region IResolver Members

		/// <summary>
		/// Delegates to the base class GetValue with this table, as GetNameFromValue below does
		/// with GetName.
		/// </summary>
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
