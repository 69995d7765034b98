/*
 * Resolves font-variant from a static three-entry table (empty, normal and small-caps) in which
 * each name equals its value.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageClassThemeStylefont_variantResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Names and values are the same strings, so converting a listed entry in either direction
		/// leaves it unchanged; for example, small-caps maps to small-caps.
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),new ValuesItem("normal", "normal"),new ValuesItem("small-caps", "small-caps")
		};

		#region IValuesResolver Members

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
		/// Always false here.
		/// </summary>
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
