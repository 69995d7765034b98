/*
 * Offers the fixed font_weight names and converts between names and values through the inherited
 * helpers. There are no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStylefont_weightResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValuesResolver
	{

		/// <summary>
		/// Ignores propertyBag and returns one shared static array.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Both conversion methods pass the same table, so a name and its value stay paired.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}


		/// <summary>
		/// The keywords come first, followed by numeric weights from 100 to 900 in steps of 100.
		/// The weights are stored as strings such as "400", not as numbers.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			 new ValuesItem("", "")
				,new ValuesItem("normal", "normal")
				,new ValuesItem("bold", "bold")
				,new ValuesItem("bolder", "bolder")
				,new ValuesItem("lighter", "lighter")
				,new ValuesItem("100", "100")
				,new ValuesItem("200", "200")
				,new ValuesItem("300", "300")
				,new ValuesItem("400", "400")
				,new ValuesItem("500", "500")
				,new ValuesItem("600", "600")
				,new ValuesItem("700", "700")
				,new ValuesItem("800", "800")
				,new ValuesItem("900", "900")
		};

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
