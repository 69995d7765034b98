/*
 * Supplies the fixed choice list for sd_border_style: an empty entry followed by five style names.
 * It converts between names and values through the base GetValue and GetName helpers over that
 * same table.
 */
using System.Collections.Generic;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections;



namespace CaldaTro.Resolvers
{
	internal sealed class TabSDClassThemeStylesd_border_styleResolver : TabSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		#region Private members
		/// <summary>
		/// In every entry the name and the value are the same string, so converting in either
		/// direction gives back the text that went in.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("dotted", "dotted"),
			new ValuesItem("dashed", "dashed"),
			new ValuesItem("solid", "solid"),
			new ValuesItem("double", "double")
		};
		#endregion

		#region IValuesResolver Members
		/// <summary>
		/// The property bag is not consulted; every caller receives this same static array.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Returns false on every call, so non-exclusive values are never reported as supported for
		/// this list.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}	

		#endregion

			
		#region IResolver Members
		
		public string[] GetDependencies()
		{
			return null;
		}
				
		#endregion
	}
}
