/*
 * Supplies the four output types for idQueryOutputType, with "id_DEFAULT" as the default for any
 * property bag. It depends on no other property. The paging, page size, chart type and axis label
 * resolvers all name this property in their dependency lists.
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
	internal sealed class QueryObjectPropertiesObjectidQueryOutputTypeResolver : QueryObjectPropertiesObjectResourceResolverBase , IDefaultResolver , IValuesResolver 
	{                
		/// <summary>
		/// Default, pivot table, table and chart, in that order. The first identifier is also the
		/// value GetDefaultValue returns.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("id_DEFAULT", "Default" ),
			new ValuesItem("id_PIVOT", "Pivot Table" ),
			new ValuesItem("id_TABLE", "Table" ),
			new ValuesItem("id_CHART", "Chart" ),
		};

        #region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = "id_DEFAULT";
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
			// Null means this property depends on nothing, even though others depend on it.
			return null;
		}
		#endregion
	} 
}
