/*
 * Supplies five fixed text alignment choices, starting with an empty entry, that every instance
 * shares through a static array. Name-to-value lookups go through the base class helpers GetValue
 * and GetName using that array.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStyletext_alignResolver : ButtonClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("left", "left"),
			new ValuesItem("right", "right"),
			new ValuesItem("center", "center"),
			new ValuesItem("justify", "justify"),
		};
		
		#region IPropertyValuesResolver Members
		/// <summary>
		/// Ignores propertyBag and returns the shared array, so the choices never vary with other
		/// properties.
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
