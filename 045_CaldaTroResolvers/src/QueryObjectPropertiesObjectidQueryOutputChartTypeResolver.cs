/*
 * Supplies the fixed list of sixteen chart types for idQueryOutputChartType and declares a
 * dependency on idQueryOutputType. It has no default of its own. The factory registers a
 * separately loaded default resolver and visible resolver for the same key.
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
	internal sealed class QueryObjectPropertiesObjectidQueryOutputChartTypeResolver : QueryObjectPropertiesObjectResourceResolverBase , IValuesResolver 
	{                
		/// <summary>
		/// Identifiers are stored and labels are shown. GetValues returns this array as is, so
		/// entries reach callers in this order, and every caller shares the one instance.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("id_COLUMN", "Column" ),
			new ValuesItem("id_COLUMN_3D", "Column 3D" ),
			new ValuesItem("id_STACKED_COLUMN", "Stacked Column" ),
			new ValuesItem("id_STACKED_COLUMN_3D", "Stacked Column 3D" ),
			new ValuesItem("id_BAR", "Bar" ),
			new ValuesItem("id_STACKED_BAR", "Stacked Bar" ),
			new ValuesItem("id_AREA", "Area" ),
			new ValuesItem("id_STACKED_AREA", "Stacked Area" ),
			new ValuesItem("id_LINE", "Line" ),
			new ValuesItem("id_TIMELINE", "Timeline" ),
			new ValuesItem("id_PIE", "Pie" ),
			new ValuesItem("id_PIE_3D", "Pie 3D" ),
			new ValuesItem("id_DOUGHNUT", "Doughnut" ),
			new ValuesItem("id_FUNNEL", "Funnel" ),
			new ValuesItem("id_COLUMN_LINE", "Column & Line" ),
			new ValuesItem("id_COLUMN_3D_LINE", "Column 3D & Line" ),
		};
		/// <summary>
		/// idXAxisLabels and idPaging also declare idQueryOutputType as their only dependency.
		/// </summary>
		private static string[] m_dependencies = new string[]{
			"idQueryOutputType"};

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
			return m_dependencies;
		}
		#endregion
	} 
}
