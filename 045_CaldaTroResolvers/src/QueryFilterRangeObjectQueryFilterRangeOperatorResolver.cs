/*
 * Supplies the twelve comparison operators for a filter range, with "id_EQ" as the default for any
 * property bag. Through IsVisible it also reports the property as hidden. Conversions between
 * names and values go through inherited helpers that receive this class's table.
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
	internal sealed class QueryFilterRangeObjectQueryFilterRangeOperatorResolver : QueryFilterRangeObjectResourceResolverBase , IDefaultResolver , IValuesResolver , IVisibleResolver
	{                
		/// <summary>
		/// Each entry pairs a stored identifier with a label. The four interval entries differ only
		/// in which ends are inclusive. For example, "id_INTERVAL2" is labelled "C1&lt; x &lt;=C2":
		/// it excludes C1 and includes C2. "id_INTERVAL4" includes both ends. GetValues hands this
		/// one static array to every caller.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("id_EQ", "=" ),
			new ValuesItem("id_GT", ">" ),
			new ValuesItem("id_LT", "<" ),
			new ValuesItem("id_GE", ">=" ),
			new ValuesItem("id_LE", "<=" ),
			new ValuesItem("id_NE", "<>" ),
			new ValuesItem("id_INTERVAL1", "C1< x <C2" ),
			new ValuesItem("id_INTERVAL2", "C1< x <=C2" ),
			new ValuesItem("id_INTERVAL3", "C1<= x <C2" ),
			new ValuesItem("id_INTERVAL4", "C1<= x <=C2" ),
			new ValuesItem("id_Like", "like" ),
			new ValuesItem("id_isnull", "is null" ),
		};

        #region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // The default is "id_EQ" ("="), as the query parts store it. The definition loader
            // uses the same string.
            value = "id_EQ";
            return true;	
		}			

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// Returns false for every property bag, so this resolver always reports the operator
		/// property as not visible.
		/// </summary>
		public bool IsVisible( IPropertyBag propertyBag)
		{
			return false;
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
			// Null stands for no dependencies.
			return null;
		}
		#endregion
	} 
}
