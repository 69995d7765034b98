/*
 * Offers a fixed set of border_style names and converts between names and values through inherited
 * helpers. It declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyleborder_styleResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValuesResolver
	{

		/// <summary>
		/// The propertyBag argument is ignored, and every call returns the same static array.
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

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}


		/// <summary>
		/// Every name equals its own value, so converting in either direction gives back the same
		/// string. The order listed is the order callers receive.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			 new ValuesItem("", "")
				,new ValuesItem("none", "none")
				,new ValuesItem("dotted", "dotted")
				,new ValuesItem("dashed", "dashed")
				,new ValuesItem("solid", "solid")
				,new ValuesItem("double", "double")
				,new ValuesItem("groove", "groove")
				,new ValuesItem("ridge", "ridge")
				,new ValuesItem("inset", "inset")
				,new ValuesItem("outset", "outset")
		};

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
