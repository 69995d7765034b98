/*
 * A fixed two-item list of values for the group's logic operator, with a default that ignores the
 * property bag. Conversions between stored identifiers and entries go through inherited helpers,
 * which are given this class's table.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Capabilities;
using Jalnora.Common.Framework.Project;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	[CLSCompliant(false)]
	internal sealed class QueryFilterGroupObjectQueryFilterLogicOperatorResolver : QueryFilterGroupObjectResourceResolverBase , IDefaultResolver , IValuesResolver 
	{                
		/// <summary>
		/// Stored identifiers come first and labels second. "id_AND" matches both the default below
		/// and the loader's DefaultValue. GetValues hands this one static array to every caller.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("id_AND", "AND" ),
			new ValuesItem("id_OR", "OR" ),
		};

        #region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = "id_AND";
            return true;	
		}			

		#endregion

        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        #endregion

		#region IValuesResolver Members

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

		public string[] GetDependencies()
		{
			// Null, rather than an empty array, stands for having no dependencies.
			return null;
		}
		#endregion
	} 
}
