/*
 * Lists the background attachment choices as a fixed set of values and converts between a name and
 * its value by passing the shared table to the base class.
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
	internal sealed class FreeStyleGridClassThemeStylebackground_attachmentResolver : FreeStyleGridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		#region IResolvers

		/// <summary>
		/// Three entries whose name and value strings match, so conversion in either direction
		/// works on the same text.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("scroll", "scroll"),
			new ValuesItem("fixed", "fixed")
		};

		/// <summary>
		/// propertyBag is ignored; the one static table is returned as is.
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
