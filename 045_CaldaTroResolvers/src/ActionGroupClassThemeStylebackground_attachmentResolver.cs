/*
 * Values resolver listing the fixed choices for background attachment: an empty entry, scroll and
 * fixed, each with identical name and value. Name-to-value and value-to-name lookups pass the same
 * static array to the base GetValue and GetName helpers, and only one choice may be selected.
 */
using System.Collections.Generic;
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStylebackground_attachmentResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStylebackground_attachmentResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The order here is the order GetValues hands back.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] 
			{ 
				new ValuesItem("","" ),
				new ValuesItem("scroll", "scroll" ),		
				new ValuesItem("fixed", "fixed" )			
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
