/*
 * Offers a fixed four-item, single-choice list of access types and defaults to "idGetSet".
 */
using System.Collections.Generic;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Context;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOPROPExoPropAccessTypeResolver: EXOPROPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Shared static table; the default "idGetSet" is its first id, and GetValue and GetName
		/// translate between each item's two strings through this table.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("idGetSet", "Read/Write"),
				new ValuesItem("idGet", "Read"),
				new ValuesItem("idSet", "Write"),
				new ValuesItem("idMember", "Member"),
			};
		
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			
			value = "idGetSet" ;
			return true;
		}
		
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

		/// <summary>
		/// Null dependencies: neither the values nor the default depend on the bag.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
