/*
 * Lists the input method mode keywords as a closed set of values and maps between names and values
 * by giving the set to the base class helpers GetValue and GetName.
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
	internal sealed class FreeStyleGridClassThemeStyleime_modeResolver : FreeStyleGridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		#region IResolvers

		/// <summary>
		/// Five entries, each name equal to its value, so a name such as "inactive" converts to the
		/// same text.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("auto", "auto"),
			new ValuesItem("active", "active"),
			new ValuesItem("inactive", "inactive"),
			new ValuesItem("disabled", "disabled")
		};

		/// <summary>
		/// Returns the single static array; propertyBag is not read.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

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
