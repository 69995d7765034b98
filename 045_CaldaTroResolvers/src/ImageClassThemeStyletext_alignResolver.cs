/*
 * Resolves text-align from a five-entry static table (empty, left, right, center, justify) whose
 * names double as values and are looked up through the base class helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageClassThemeStyletext_alignResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The column spacing inside the initializer is only layout; no string carries padding.
		/// </summary>
		private static ValuesItem[] m_values =
			{
				new ValuesItem("", ""),new ValuesItem("left",   "left"),new ValuesItem("right", "right"),new ValuesItem("center", "center"),new ValuesItem("justify","justify")
			};

		#region IValuesResolver Members

		/// <summary>
		/// propertyBag is ignored.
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
		/// Returns false on every call.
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
