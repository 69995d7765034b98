/*
 * Supplies the default, the choice list and the visibility rule for the CONNECT_METHOD property of
 * an AS/400 native data source. ACCESS_TECHNO is the only property it reads. GetValues returns the
 * fixed two-entry table, and the base-class name/value lookups search that same table, so the
 * default must stay one of its values.
 */
using System.Collections;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVECONNECT_METHODResolver : DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "OPSYS";
			return true;
		}
		/// <summary>
		/// The property is visible only when ACCESS_TECHNO is EMBEDDED_SQL. The earlier AS/400
		/// Native test also returns false, so every other technology hides it.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0)
			{
				return false;
			}
			return true;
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
		/// <summary>
		/// False makes this a single-choice property: only one of the table values can be selected.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		/// <summary>
		/// Each entry is a value followed by its display text; OPSYS is also the default.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("OPSYS", "Integrated to Operating System"),
			new ValuesItem("DBMS", "Database Server")
		};
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
	}
}
