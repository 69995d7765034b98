/*
 * Offers a fixed list of cursor names for selection. It converts between a name and its value by
 * passing the shared table to the GetValue and GetName helpers of
 * ErrorViewerClassThemeStyleResourceResolverBase. It declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStylecursorResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValuesResolver
	{

		/// <summary>
		/// The same static array is returned whatever propertyBag holds, so callers share one
		/// instance and must not change it.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Conversion depends only on this table. A name outside the list gets whatever the
		/// inherited helper gives for a miss.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Returning false marks this value set as not supporting non-exclusive values.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}


		/// <summary>
		/// There are 34 entries, starting with an empty pair. Every name is identical to its value,
		/// and the resize directions are listed one by one.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			 new ValuesItem("", "")
				,new ValuesItem("auto", "auto")
				,new ValuesItem("default", "default")
				,new ValuesItem("none", "none")
				,new ValuesItem("context-menu", "context-menu")
				,new ValuesItem("help", "help")
				,new ValuesItem("pointer", "pointer")
				,new ValuesItem("progress", "progress")
				,new ValuesItem("wait", "wait")
				,new ValuesItem("cell", "cell")
				,new ValuesItem("crosshair", "crosshair")
				,new ValuesItem("text", "text")
				,new ValuesItem("vertical-text", "vertical-text")
				,new ValuesItem("alias", "alias")
				,new ValuesItem("copy", "copy")
				,new ValuesItem("move", "move")
				,new ValuesItem("no-drop", "no-drop")
				,new ValuesItem("not-allowed", "not-allowed")
				,new ValuesItem("e-resize", "e-resize")
				,new ValuesItem("n-resize", "n-resize")
				,new ValuesItem("ne-resize", "ne-resize")
				,new ValuesItem("nw-resize", "nw-resize")
				,new ValuesItem("s-resize", "s-resize")
				,new ValuesItem("se-resize", "se-resize")
				,new ValuesItem("sw-resize", "sw-resize")
				,new ValuesItem("w-resize", "w-resize")
				,new ValuesItem("ew-resize", "ew-resize")
				,new ValuesItem("ns-resize", "ns-resize")
				,new ValuesItem("nesw-resize", "nesw-resize")
				,new ValuesItem("nwse-resize", "nwse-resize")
				,new ValuesItem("col-resize", "col-resize")
				,new ValuesItem("row-resize", "row-resize")
				,new ValuesItem("all-scroll", "all-scroll")
				,new ValuesItem("hand", "hand")
		};

		/// <summary>
		/// Null is returned rather than an empty array, so callers see no dependencies.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
