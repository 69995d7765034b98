/*
 * Supplies a fixed list of cursor keywords for a resolver built on the shared hyperlink theme
 * style base. GetValues hands out the static table, and GetValueFromName and GetNameFromValue pass
 * that same table to the base class GetValue and GetName, so all three work from one list.
 * GetNonExclusiveValuesSupported answers false and GetDependencies returns null.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	internal sealed class HyperlinkClassThemeStylecursorResolver : HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		/// <summary>
		/// Built once per type and shared by every instance; the first entry pairs an empty name
		/// with an empty value, and every other entry uses the same keyword as both its name and
		/// its value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("auto", "auto"),
			new ValuesItem("default", "default"),
			new ValuesItem("none", "none"),
			new ValuesItem("context-menu", "context-menu"),
			new ValuesItem("help", "help"),
			new ValuesItem("pointer", "pointer"),
			new ValuesItem("progress", "progress"),
			new ValuesItem("wait", "wait"),
			new ValuesItem("cell", "cell"),
			new ValuesItem("crosshair", "crosshair"),
			new ValuesItem("text", "text"),
			new ValuesItem("vertical-text", "vertical-text"),
			new ValuesItem("alias", "alias"),
			new ValuesItem("copy", "copy"),
			new ValuesItem("move", "move"),
			new ValuesItem("no-drop", "no-drop"),
			new ValuesItem("not-allowed", "not-allowed"),
			new ValuesItem("e-resize", "e-resize"),
			new ValuesItem("n-resize", "n-resize"),
			new ValuesItem("ne-resize", "ne-resize"),
			new ValuesItem("nw-resize", "nw-resize"),
			new ValuesItem("s-resize", "s-resize"),
			new ValuesItem("se-resize", "se-resize"),
			new ValuesItem("sw-resize", "sw-resize"),
			new ValuesItem("w-resize", "w-resize"),
			new ValuesItem("ew-resize", "ew-resize"),
			new ValuesItem("ns-resize", "ns-resize"),
			new ValuesItem("nesw-resize", "nesw-resize"),
			new ValuesItem("nwse-resize", "nwse-resize"),
			new ValuesItem("col-resize", "col-resize"),
			new ValuesItem("row-resize", "row-resize"),
			new ValuesItem("all-scroll", "all-scroll"),
			new ValuesItem("hand", "hand")
		};
		/// <summary>
		/// Ignores propertyBag and returns the static array itself, so every caller gets the same
		/// list in this order.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return HyperlinkClassThemeStylecursorResolver.m_values;
		}
		/// <summary>
		/// For example, the name "wait" goes to the base lookup together with the table above.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return base.GetValue(HyperlinkClassThemeStylecursorResolver.m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(HyperlinkClassThemeStylecursorResolver.m_values, value);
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
