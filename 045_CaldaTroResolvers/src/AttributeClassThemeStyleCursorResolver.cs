/*
 * Exposes a fixed table of CSS cursor keywords for a theme style attribute through the
 * values-resolver interface, layered on the base class. Every lookup goes through one static array
 * that all instances share: GetValues returns it directly, and the name and value conversions pass
 * it to the base GetValue and GetName helpers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStylecursorResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Thirty-four entries, each with identical value and text, starting with an empty string;
		/// the length literal must be updated whenever the list changes.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)34] {
			new ValuesItem((System.Object)"", ""),
			new ValuesItem((System.Object)"auto", "auto"), 
			new ValuesItem((System.Object)"default", "default"), 
			new ValuesItem((System.Object)"none", "none"), 
			new ValuesItem((System.Object)"context-menu", "context-menu"), 
			new ValuesItem((System.Object)"help", "help"), 
			new ValuesItem((System.Object)"pointer", "pointer"), 
			new ValuesItem((System.Object)"progress", "progress"), 
			new ValuesItem((System.Object)"wait", "wait"), 
			new ValuesItem((System.Object)"cell", "cell"), 
			new ValuesItem((System.Object)"crosshair", "crosshair"), 
			new ValuesItem((System.Object)"text", "text"), 
			new ValuesItem((System.Object)"vertical-text", "vertical-text"), 
			new ValuesItem((System.Object)"alias", "alias"), 
			new ValuesItem((System.Object)"copy", "copy"), 
			new ValuesItem((System.Object)"move", "move"), 
			new ValuesItem((System.Object)"no-drop", "no-drop"),
			new ValuesItem((System.Object)"not-allowed", "not-allowed"), 
			new ValuesItem((System.Object)"e-resize", "e-resize"), 
			new ValuesItem((System.Object)"n-resize", "n-resize"), 
			new ValuesItem((System.Object)"ne-resize", "ne-resize"), 
			new ValuesItem((System.Object)"nw-resize", "nw-resize"), 
			new ValuesItem((System.Object)"s-resize", "s-resize"), 
			new ValuesItem((System.Object)"se-resize", "se-resize"), 
			new ValuesItem((System.Object)"sw-resize", "sw-resize"), 
			new ValuesItem((System.Object)"w-resize", "w-resize"), 
			new ValuesItem((System.Object)"ew-resize", "ew-resize"), 
			new ValuesItem((System.Object)"ns-resize", "ns-resize"), 
			new ValuesItem((System.Object)"nesw-resize", "nesw-resize"), 
			new ValuesItem((System.Object)"nwse-resize", "nwse-resize"), 
			new ValuesItem((System.Object)"col-resize", "col-resize"), 
			new ValuesItem((System.Object)"row-resize", "row-resize"), 
			new ValuesItem((System.Object)"all-scroll", "all-scroll"), 
			new ValuesItem((System.Object)"hand", "hand")
		};

		#region IValuesResolver Members

		/// <summary>
		/// Ignores the property bag and returns the shared array itself, so a caller that writes
		/// into it changes the list for all instances.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Delegates to the base helper with this table; the lookup rules live there.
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
		/// Constant false, independent of any state.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion

		#region IResolver Members

		/// <summary>
		/// Returns null, not an empty array, so callers must check for null.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
