/*
 * Values resolver with four fixed choices for box sizing: an empty entry, inherit, border-box and
 * content-box, each name equal to its value. Both lookups pass the static array to the base
 * GetValue and GetName helpers, the property bag plays no part in GetValues, and only a single
 * choice may be selected.
 */
using System.Collections.Generic;
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStylebox_sizingResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStylebox_sizingResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] 
			{ 
				new ValuesItem("","" ),
				new ValuesItem("inherit", "inherit" ),
				new ValuesItem("border-box", "border-box" ),		
				new ValuesItem("content-box", "content-box" )			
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
