/*
 * Offers two label orientations for idXAxisLabels and defaults to "id_HORIZONTALLY" regardless of
 * the property bag. It depends on idQueryOutputType. The factory pairs it with the same visible
 * resolver instance it uses for idQueryOutputChartType.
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
	internal sealed class QueryObjectPropertiesObjectidXAxisLabelsResolver : QueryObjectPropertiesObjectResourceResolverBase , IDefaultResolver , IValuesResolver 
	{                
		/// <summary>
		/// The first entry matches the default returned below. GetValues hands this one array to
		/// every caller.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("id_HORIZONTALLY", "Horizontally" ),
			new ValuesItem("id_VERTICALLY", "Vertically" ),
		};
		/// <summary>
		/// This is the same single dependency the chart type resolver declares.
		/// </summary>
		private static string[] m_dependencies = new string[]{
			"idQueryOutputType"};

        #region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = "id_HORIZONTALLY";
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
			return m_dependencies;
		}
		#endregion
	} 
}
