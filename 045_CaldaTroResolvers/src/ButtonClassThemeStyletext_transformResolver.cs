/*
 * Supplies five fixed text transform choices, an empty entry then four keywords, from one static
 * array shared by all instances. GetValueFromName and GetNameFromValue delegate to the base class
 * helpers with that array.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStyletext_transformResolver : ButtonClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("capitalize", "capitalize"),
			new ValuesItem("uppercase", "uppercase"),
			new ValuesItem("lowercase", "lowercase"),
		};
		
		#region IPropertyValuesResolver Members
		/// <summary>
		/// Returns the shared array as is, so the list and its order are the same for every
		/// property bag.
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
