/*
 * Offers sd_tabs_position a fixed list of three entries: an empty one, then bottom and top. It
 * maps names to values and back with the base GetValue and GetName over that table, and reports no
 * dependencies.
 */
using System.Collections.Generic;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections;


namespace CaldaTro.Resolvers
{
	internal sealed class TabSDClassThemeStylesd_tabs_positionResolver : TabSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		#region Private members
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("bottom", "bottom"),
			new ValuesItem("top", "top")
		};
		#endregion

		#region IValuesResolver Members
		/// <summary>
		/// Returns the same static table whatever the property bag holds, so the choices never vary
		/// between objects.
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
