/*
 * Offers two checking scopes, updated tables only (No) and all accessed tables (Yes), with No as
 * the default. Lookups use the same static table, and the list is never filtered.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CBLPSEUDO_CHECK_ALLResolver : CaldaTro.Resolvers.CBLResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Value and text differ here. No displays as Check updated tables only and Yes as Check
		/// all accessed tables.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("No", "Check updated tables only"),
				new ValuesItem("Yes", "Check all accessed tables")
			};
	
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

		#endregion

		#region IValuesResolver Members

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
