/*
 * Values resolver with five fixed choices for background repetition: an empty entry, repeat,
 * repeat-x, repeat-y and no-repeat, where each name equals its value. GetValues returns the static
 * array whatever the property bag holds, the two lookup methods delegate to the base GetValue and
 * GetName over that array, and multiple selections are not supported.
 */
using System.Collections.Generic;
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStylebackground_repeatResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStylebackground_repeatResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] 
			{ 
				new ValuesItem("","" ),
				new ValuesItem("repeat", "repeat" ),		
				new ValuesItem("repeat-x", "repeat-x" ),		
				new ValuesItem("repeat-y", "repeat-y" ),		
				new ValuesItem("no-repeat", "no-repeat" )			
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
