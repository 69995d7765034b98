/*
 * Values resolver with five fixed choices for clearing: an empty entry, none, left, right and
 * both, each name equal to its value. GetValues returns the static array without reading the
 * property bag, the two lookups delegate to the base GetValue and GetName over that array, and
 * only one choice may be selected.
 */
using System.Collections.Generic;
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStyleclearResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStyleclearResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] 
			{ 
				new ValuesItem("","" ),
				new ValuesItem("none", "none" ),		
				new ValuesItem("left", "left" ),		
				new ValuesItem("right", "right" ),		
				new ValuesItem("both", "both" )			
			};

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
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
