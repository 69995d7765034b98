/*
 * Offers the fixed vertical_align names and converts between names and values through the
 * inherited helpers. There are no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStylevertical_alignResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValuesResolver
	{

		/// <summary>
		/// Ignores propertyBag and returns the shared static table on each call.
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
		/// There are nine entries, and each name is identical to its value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			 new ValuesItem("", "")
				,new ValuesItem("baseline", "baseline")
				,new ValuesItem("sub", "sub")
				,new ValuesItem("super", "super")
				,new ValuesItem("top", "top")
				,new ValuesItem("text-top", "text-top")
				,new ValuesItem("middle", "middle")
				,new ValuesItem("bottom", "bottom")
				,new ValuesItem("text-bottom", "text-bottom")
		};

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
