/*
 * Defines CS_USETOCONNECT, the Datasource/File/Driver switch that the data source, file and driver
 * name resolvers read to decide which of them is shown and required. It defaults to Driver and is
 * visible for any technology other than AS/400 Native. It is reported as applicable only for ODBC.
 */
using System.Collections;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVECS_USETOCONNECTResolver : DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Driver";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// This test is narrower than IsVisible: JDBC or ADONET, for example, still see the
		/// property, but it does not apply to them.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				return true;
			}
			return false;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		/// <summary>
		/// An exclusive choice; the default Driver must remain one of these values for the name
		/// lookups to resolve it.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("Datasource", "Datasource"),
			new ValuesItem("File", "File"),
			new ValuesItem("Driver", "Driver")
		};
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
	}
}
