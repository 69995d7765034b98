/*
 * Describes the character-case setting of an attribute: two exclusive choices, None and Upper,
 * with None as the default. The property is shown only for character, varchar and long varchar
 * types that have no domain and are not subtypes. It becomes read-only under the same rule used by
 * the other formatting resolvers here and applies only when IsEnumerated is not true. Bag values
 * are matched through TypedCompare, where zero means equal.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTidCHARCASEResolver : ATTResourceResolverBase, IValuesResolver, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		private static ValuesItem[] m_values =
		{
			new ValuesItem("idCHARCASE_NONE", "None"),
			new ValuesItem("idCHARCASE_UPPER", "Upper"),
		};

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The same static array is returned for every bag; no filtering by data type happens
			// here, since visibility handles that.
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
			value  = "idCHARCASE_NONE";
			return true;
		}

		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only in three cases: a non-design object other than VAR or SDT, a VAR or SDT
			// with a domain, or a standard variable; e.g. IS_DESIGN true, OBJ_TYPE id_OTYPE_VAR,
			// no domain and not standard gives false.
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
			// Hidden for every non-character type, and also for attributes that have a domain or
			// are marked as a subtype.
			if ((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") != 0 &&
				TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") != 0 &&
				TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") != 0) ||
				TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0 ||
				TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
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
        /// Static array handed out directly by GetDependencies; it names the bag properties that
        /// the rules above test, plus a few more.
        /// </summary>
        private static String[] m_dependencies = new String[]{"OBJ_DATATYPE", "Type", "DomainKey", "VarBasedOn", "IDEnumDefinedValues", "HAS_DOMAIN", "IS_SUBTYPE", "IS_DESIGN", "OBJ_TYPE", "IsStandardVariable", "IsEnumerated"};

        public string[] GetDependencies()
        {

            return m_dependencies;
        }
	}
}
