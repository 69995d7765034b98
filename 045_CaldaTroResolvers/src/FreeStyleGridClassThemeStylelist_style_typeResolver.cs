/*
 * Supplies list style type keywords as a closed value list and converts a name to its value, or
 * back, by passing the list with the input to the base class helpers GetValue and GetName.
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
	internal sealed class FreeStyleGridClassThemeStylelist_style_typeResolver : FreeStyleGridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		#region IResolvers

		/// <summary>
		/// Nine entries, each name identical to its value; among the lettered styles only
		/// "lower-alpha" appears here.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("disc", "disc"),
			new ValuesItem("circle", "circle"),
			new ValuesItem("square", "square"),
			new ValuesItem("decimal", "decimal"),
			new ValuesItem("lower-roman", "lower-roman"),
			new ValuesItem("upper-roman", "upper-roman"),
			new ValuesItem("lower-alpha", "lower-alpha")
		};

		/// <summary>
		/// Returns the static array on each call; propertyBag plays no part.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Hands the name and this table to GetValue, e.g. "upper-roman" unchanged.
		/// </summary>
		public object GetValueFromName( string name )
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue( object value )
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
		#endregion
	}
}
