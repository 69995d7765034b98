/*
 * Offers the fixed text_decoration names and converts between names and values through the
 * inherited helpers. There are no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyletext_decorationResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValuesResolver
	{

		/// <summary>
		/// The static table is returned as is, regardless of propertyBag.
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
		/// There are six entries, and each name is identical to its value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			 new ValuesItem("", "")
				,new ValuesItem("none", "none")
				,new ValuesItem("underline", "underline")
				,new ValuesItem("overline", "overline")
				,new ValuesItem("line-through", "line-through")
				,new ValuesItem("blink", "blink")
		};

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
