/*
 * Values resolver with ten fixed choices for border style: an empty entry followed by none,
 * dotted, dashed, solid, double, groove, ridge, inset and outset, each name matching its value.
 * GetValues ignores the property bag and returns the static array, the name and value lookups hand
 * that array to the base GetValue and GetName, only one choice may be selected, and no
 * dependencies are declared.
 */
using System.Collections.Generic;
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStyleborder_styleResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStyleborder_styleResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] 
			{ 
				new ValuesItem("","" ),
				new ValuesItem("none", "none" ),		
				new ValuesItem("dotted", "dotted" ),		
				new ValuesItem("dashed", "dashed" ),		
				new ValuesItem("solid", "solid" ),		
				new ValuesItem("double", "double" ),		
				new ValuesItem("groove", "groove" ),		
				new ValuesItem("ridge", "ridge" ),			
				new ValuesItem("inset", "inset" ),			
				new ValuesItem("outset", "outset" )			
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
