/*
 * Describes the time-format setting of an attribute with three exclusive choices, hour only, hour
 * and minutes, and hour, minutes and seconds, and hour and minutes as the default. Unlike the date
 * format, it is shown only for DT_DATETIME, so plain DT_DATE attributes hide it. The read-only and
 * applicability rules match the other formatting resolvers here, with TypedCompare returning zero
 * taken as equality.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTidHOURFORMATResolver : ATTResourceResolverBase, IValuesResolver, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		private static ValuesItem[] m_values =
		{
			new ValuesItem("idHOURFORMAT_ONLYHOUR", "Only hour (hh)"),
			new ValuesItem("idHOURFORMAT_HOURMIN", "Hour and minutes (hh:mm)"),
			new ValuesItem("idHOURFORMAT_HOURMINSEC", "Hour, minutes and seconds (hh:mm:ss)"),
		};

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The full static list is returned whatever the bag contains.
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

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the middle choice, hour and minutes, not the first entry.
			value = "idHOURFORMAT_HOURMIN";
			return true;
		}

		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only for a non-design object other than VAR or SDT, for a VAR or SDT with a
			// domain, and for standard variables.
			if ((TypedCompare(propertyBag, "IS_DESIGN", false) == 0 && TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0 && TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0) ||
				((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 || TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0) && TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0) ||
				TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}
			return false;

		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_OBJECT") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
			{
				return false;
			}
			// Only DT_DATETIME passes; DT_DATE fails here, and a domain or subtype also hides the
			// property.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") != 0
				|| TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0
				|| TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsEnumerated", true) != 0)
			{
				return true;
			}
			return false;
		}

		#endregion

        /// <summary>
        /// Static and shared; GetDependencies hands out this array without copying it.
        /// </summary>
        private static String[] m_dependencies = new String[]{"OBJ_DATATYPE", "Type", "DomainKey", "VarBasedOn", "IDEnumDefinedValues", "HAS_DOMAIN", "IS_SUBTYPE", "IS_DESIGN", "OBJ_TYPE", "IsStandardVariable", "IsEnumerated"};

        public string[] GetDependencies()
        {

            return m_dependencies;
        }
	}
}
