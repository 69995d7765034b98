/*
 * Resolves how a date property is written to XML, offering three formats with the plain default
 * format as the default. The property is shown only when OBJ_DATATYPE equals DT_DATETIME, which is
 * its sole dependency.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMidXmlDateSerializationResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Three string keys with display names, ordered from the plain date and time format up to
		/// timezone plus milliseconds.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
			{
				new ValuesItem("idXmlDateDefaultFormat", "Date & Time"),
				new ValuesItem("idXmlDateIncludeTimeZone", "Date & Time with Timezone"),
				new ValuesItem("idXmlDateIncludeTimeZoneAndMillis", "Date & Time with Timezone and Milliseconds")
			};

		private static string[] m_dependencies = new string[] { "OBJ_DATATYPE" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idXmlDateDefaultFormat";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any data type other than DT_DATETIME hides the property, though GetValues still
			// returns every entry.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") != 0)
				return false;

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

		public override string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
