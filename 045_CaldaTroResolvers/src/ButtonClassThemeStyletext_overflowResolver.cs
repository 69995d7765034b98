/*
 * Supplies three fixed text overflow choices, an empty entry followed by clip and ellipsis, held
 * in one static array. Conversions in both directions pass that array to the base class helpers
 * GetValue and GetName.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStyletext_overflowResolver : ButtonClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("clip", "clip"),
			new ValuesItem("ellipsis", "ellipsis"),
		};
		
		#region IPropertyValuesResolver Members
		/// <summary>
		/// Returns the shared array unchanged; propertyBag is not read.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return(GetValue(m_values, name));
		}

		public string GetNameFromValue(object value)
		{
			return(GetName(m_values, value));
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
