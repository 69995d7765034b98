/*
 * Provides the border style keywords as a closed list of values and translates between names and
 * values by giving that list to the base class helpers GetValue and GetName.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts.WinForms;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class FreeStyleGridClassThemeStyleborder_styleResolver : FreeStyleGridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		#region IResolvers

		/// <summary>
		/// Ten entries, each name identical to its value, so a lookup by name such as "dashed" and
		/// a lookup by that value use the same string.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("dotted", "dotted"),
			new ValuesItem("dashed", "dashed"),
			new ValuesItem("solid", "solid"),
			new ValuesItem("double", "double"),
			new ValuesItem("groove", "groove"),
			new ValuesItem("ridge", "ridge"),
			new ValuesItem("inset", "inset"),
			new ValuesItem("outset", "outset")
		};

		/// <summary>
		/// Returns the single static array on every call; propertyBag plays no part.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName( string name )
		{
			return GetValue(m_values, name);
		}

		/// <summary>
		/// value arrives as object and is passed on unconverted together with the table.
		/// </summary>
		public string GetNameFromValue( object value )
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Constant false, independent of the values table.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
