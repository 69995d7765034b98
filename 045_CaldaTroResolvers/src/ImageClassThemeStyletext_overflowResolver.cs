/*
 * Resolves text-overflow from a static three-entry table (empty, clip and ellipsis) in which each
 * name is identical to its value.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageClassThemeStyletext_overflowResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),new ValuesItem("clip", "clip"),new ValuesItem("ellipsis", "ellipsis")
		};

		#region IValuesResolver Members

		/// <summary>
		/// Returns the same array for every propertyBag.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		#endregion

		#region IResolver Members

		/// <summary>
		/// Passes the table and the name to the base class GetValue; GetNameFromValue does the
		/// reverse through GetName.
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

		/// <summary>
		/// Returns a fixed false.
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
