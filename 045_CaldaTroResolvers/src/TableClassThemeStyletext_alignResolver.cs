/*
 * Provides the text-align keywords left, right, center and justify, plus an item whose name and
 * value are both empty, as the choices for a theme style property through IValuesResolver.
 * GetValues returns one static table without reading the property bag. The base GetValue and
 * GetName helpers receive that same table, so lookups in both directions follow whatever the table
 * lists.
 */
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TableClassThemeStyletext_alignResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The declared size 5 must match the item count in the initializer.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[5]
													{
													  new ValuesItem(""               ,""),
													  new ValuesItem("left"           ,"left"),
													  new ValuesItem("right"          ,"right"),
													  new ValuesItem("center"         ,"center"),
													  new ValuesItem("justify"        ,"justify")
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
