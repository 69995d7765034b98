/*
 * Resolves text-decoration from a six-entry static table of identical name/value strings: empty,
 * none, underline, overline, line-through and blink.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageClassThemeStyletext_decorationResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// GetValues returns this array directly, so the order here is the order callers see.
		/// </summary>
		private static ValuesItem[] m_values =
			{
				new ValuesItem("", ""),new ValuesItem("none",       "none"),new ValuesItem("underline",  "underline"),new ValuesItem("overline",   "overline"),new ValuesItem("line-through","line-through"),new ValuesItem("blink",      "blink")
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
		/// Returns false, a fixed answer not derived from the table.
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
