/*
 * Lists the vertical-align keywords as the selectable values of a theme style property,
 * implementing IValuesResolver over the shared resolver base. GetValues returns one static table
 * regardless of the property bag. GetValueFromName and GetNameFromValue pass that same table to
 * the base GetValue and GetName helpers, so the offered list and both lookups cannot drift apart.
 */
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TableClassThemeStylevertical_alignResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Nine items, each with identical name and value: an empty item followed by eight
		/// keywords, in the order GetValues yields them. The declared size 9 must equal this count,
		/// or the initializer will not compile.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[9]
													{
													  new ValuesItem(""               ,""),
													  new ValuesItem("baseline"       ,"baseline"),
													  new ValuesItem("sub"            ,"sub"),
													  new ValuesItem("super"          ,"super"),
													  new ValuesItem("top"            ,"top"),
													  new ValuesItem("text-top"       ,"text-top"),
													  new ValuesItem("middle"         ,"middle"),
													  new ValuesItem("bottom"         ,"bottom"),
													  new ValuesItem("text-bottom"    ,"text-bottom")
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
