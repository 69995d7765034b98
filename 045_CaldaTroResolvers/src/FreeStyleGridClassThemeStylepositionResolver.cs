/*
 * Provides the positioning scheme keywords as a closed value list and converts between a name and
 * its value by passing the list, with the input, to the base class helpers GetValue and GetName.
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
	internal sealed class FreeStyleGridClassThemeStylepositionResolver : FreeStyleGridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		#region IResolvers

		/// <summary>
		/// Six entries with identical name and value strings, ending with "inherit"; "fixed" here
		/// belongs only to this table, separate from the background attachment list.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("static", "static"),
			new ValuesItem("relative", "relative"),
			new ValuesItem("absolute", "absolute"),
			new ValuesItem("fixed", "fixed"),
			new ValuesItem("inherit", "inherit")
		};

		/// <summary>
		/// Returns the same static array on each call, without reading propertyBag.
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
		/// value is passed as object, unconverted, along with the table.
		/// </summary>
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
