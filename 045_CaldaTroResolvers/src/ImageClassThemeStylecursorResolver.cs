/*
 * Resolves the CSS cursor names from one static table in which each name equals its value.
 * GetValues hands that table to every caller, and the two lookup methods pass it to the base class
 * GetValue and GetName helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageClassThemeStylecursorResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Thirty-four entries, led by an empty pair. The trailing comma after the last item is
		/// legal C# and adds no element, so new names can be appended after it.
		/// </summary>
		private static ValuesItem[] m_values =
			{
				new ValuesItem("",             ""),new ValuesItem("auto",         "auto"),new ValuesItem("default",      "default"),new ValuesItem("none",         "none"),new ValuesItem("context-menu", "context-menu"),new ValuesItem("help",         "help"),new ValuesItem("pointer",      "pointer"),new ValuesItem("progress",     "progress"),new ValuesItem("wait",         "wait"),new ValuesItem("cell",         "cell"),new ValuesItem("crosshair",    "crosshair"),new ValuesItem("text",         "text"),new ValuesItem("vertical-text", "vertical-text"),new ValuesItem("alias",        "alias"),new ValuesItem("copy",         "copy"),new ValuesItem("move",         "move"),new ValuesItem("no-drop",      "no-drop"),new ValuesItem("not-allowed",  "not-allowed"),new ValuesItem("e-resize",     "e-resize"),new ValuesItem("n-resize",     "n-resize"),new ValuesItem("ne-resize",    "ne-resize"),new ValuesItem("nw-resize",    "nw-resize"),new ValuesItem("s-resize",     "s-resize"),new ValuesItem("se-resize",    "se-resize"),new ValuesItem("sw-resize",    "sw-resize"),new ValuesItem("w-resize",     "w-resize"),new ValuesItem("ew-resize",    "ew-resize"),new ValuesItem("ns-resize",    "ns-resize"),new ValuesItem("nesw-resize",  "nesw-resize"),new ValuesItem("nwse-resize",  "nwse-resize"),new ValuesItem("col-resize",   "col-resize"),new ValuesItem("row-resize",   "row-resize"),new ValuesItem("all-scroll",  "all-scroll"),new ValuesItem("hand",         "hand"),
			};

		#region IValuesResolver Members

		/// <summary>
		/// The propertyBag argument is unused, so every bag gets the same shared array instance.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		#endregion

		#region IResolver Members

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Returns false on every call, whatever the table holds.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion

		#region IResolver Members


		/// <summary>
		/// Returns null rather than an empty array.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
