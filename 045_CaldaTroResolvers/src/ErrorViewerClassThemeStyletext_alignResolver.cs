/*
 * Offers the fixed text_align names and converts between names and values through the inherited
 * helpers. There are no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyletext_alignResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValuesResolver
	{

		/// <summary>
		/// Ignores propertyBag; every call yields the same static array.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Returns false, so the value set is reported as not supporting non-exclusive values.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}


		/// <summary>
		/// There are five entries, and each name matches its value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			 new ValuesItem("", "")
				,new ValuesItem("left", "left")
				,new ValuesItem("right", "right")
				,new ValuesItem("center", "center")
				,new ValuesItem("justify", "justify")
		};

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
