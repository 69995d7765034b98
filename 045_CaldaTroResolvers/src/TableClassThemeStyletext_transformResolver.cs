/*
 * Supplies the text-transform keywords none, capitalize, uppercase and lowercase, plus an item
 * whose name and value are both empty, as the choices for a theme style property. GetValues
 * returns one shared static table and ignores its property bag. GetValueFromName and
 * GetNameFromValue hand that same table to the base helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TableClassThemeStyletext_transformResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The declared size 5 must match the number of items in the initializer.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[5]
													{
													  new ValuesItem(""                 ,""),
													  new ValuesItem("none"             ,"none"),
													  new ValuesItem("capitalize"       ,"capitalize"),
													  new ValuesItem("uppercase"        ,"uppercase"),
													  new ValuesItem("lowercase"        ,"lowercase")
													};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
