/*
 * Supplies a fixed AND/OR list for the range collection's logic operator, with a default that does
 * not depend on the property bag. Conversions between names and values are done by inherited
 * helpers, which receive this class's table.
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
	internal sealed class QueryFilterRangeCollectionObjectQueryFilterRangeCollectionLogicOperatorResolver : QueryFilterRangeCollectionObjectResourceResolverBase , IDefaultResolver , IValuesResolver 
	{                
		/// <summary>
		/// Each entry holds a stored identifier and then a label. "id_AND" is also the default
		/// below and the loader's DefaultValue. GetValues hands this one static array to every
		/// caller.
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
			// Null here means the property depends on no others.
			return null;
		}
		#endregion
	} 
}
