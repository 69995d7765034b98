/*
 * Offers a fixed set of CSS cursor keywords as the allowed values of a theme style property,
 * implementing IValuesResolver on top of the shared resolver base. GetValues hands out one static
 * table, and the name-to-value and value-to-name lookups both pass that same table to the base
 * class helpers. Because all three read one table, editing the table is enough to change the
 * offered choices and both lookups together.
 */
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TableClassThemeStylecursorResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Shared by every instance and read in array order. Each of the 34 items uses the same
		/// string for its name and its value. The declared size 34 must equal the number of items
		/// in the initializer, or the code will not compile, so adding a keyword means adding a
		/// pair here and raising the size.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[34]
													{
													  new ValuesItem(""               ,""),
													  new ValuesItem("auto"           ,"auto"),
													  new ValuesItem("default"        ,"default"),
													  new ValuesItem("none"           ,"none"),
													  new ValuesItem("context-menu"   ,"context-menu"),
													  new ValuesItem("help"           ,"help"),
													  new ValuesItem("pointer"        ,"pointer"),
													  new ValuesItem("progress"       ,"progress"),
													  new ValuesItem("wait"           ,"wait"),
													  new ValuesItem("cell"           ,"cell"),
													  new ValuesItem("crosshair"      ,"crosshair"),
													  new ValuesItem("text"           ,"text"),
													  new ValuesItem("vertical-text"  ,"vertical-text"),
													  new ValuesItem("alias"          ,"alias"),
													  new ValuesItem("copy"           ,"copy"),
													  new ValuesItem("move"           ,"move"),
													  new ValuesItem("no-drop"        ,"no-drop"),
													  new ValuesItem("not-allowed"    ,"not-allowed"),
													  new ValuesItem("e-resize"       ,"e-resize"),
													  new ValuesItem("n-resize"       ,"n-resize"),
													  new ValuesItem("ne-resize"      ,"ne-resize"),
													  new ValuesItem("nw-resize"      ,"nw-resize"),
													  new ValuesItem("s-resize"       ,"s-resize"),
													  new ValuesItem("se-resize"      ,"se-resize"),
													  new ValuesItem("sw-resize"      ,"sw-resize"),
													  new ValuesItem("w-resize"       ,"w-resize"),
													  new ValuesItem("ew-resize"      ,"ew-resize"),
													  new ValuesItem("ns-resize"      ,"ns-resize"),
													  new ValuesItem("nesw-resize"    ,"nesw-resize"),
													  new ValuesItem("nwse-resize"    ,"nwse-resize"),
													  new ValuesItem("col-resize"     ,"col-resize"),
													  new ValuesItem("row-resize"     ,"row-resize"),
													  new ValuesItem("all-scroll"     ,"all-scroll"),
													  new ValuesItem("hand"           ,"hand")
													};

		/// <summary>
		/// The property bag is not used, so every caller gets the same array object in the same
		/// order.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		/// <summary>
		/// Passes this resolver's table to the base GetValue.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		/// <summary>
		/// Works in the reverse direction of GetValueFromName, using the base GetName over the same
		/// table.
		/// </summary>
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
