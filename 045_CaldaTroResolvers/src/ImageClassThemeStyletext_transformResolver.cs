/*
 * Resolves text-transform from a static table of five identical name/value strings: empty, none,
 * capitalize, uppercase and lowercase.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageClassThemeStyletext_transformResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The leading empty pair puts an empty string in the list beside the four keywords.
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("", ""),new ValuesItem("none", "none"),new ValuesItem("capitalize", "capitalize"),new ValuesItem("uppercase", "uppercase"),new ValuesItem("lowercase", "lowercase")
		};

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		#endregion

		#region IResolver Members

		/// <summary>
		/// Both lookups hand this same table to the base class helpers, so adding an entry here
		/// extends both directions.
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
