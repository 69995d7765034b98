/*
 * Describes the date-format setting of an attribute with three exclusive choices, None, two-digit
 * year and four-digit year, and a two-digit year as the default. The property shows only for
 * DT_DATE and DT_DATETIME attributes without a domain or subtype, follows the shared read-only
 * rule on design mode, object type, domain and standard variables, and applies only when
 * IsEnumerated is not true. TypedCompare returning zero counts as a match.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTidDATEFORMATResolver : ATTResourceResolverBase, IValuesResolver, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		private static ValuesItem[] m_values =
		{
			new ValuesItem("idDATEFORMAT_NONE", "None"),
			new ValuesItem("idDATEFORMAT_SHORT", "Year with two digits  (99/99/99)"),
			new ValuesItem("idDATEFORMAT_LONG", "Year with four digits (99/99/9999)"),
		};

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Every bag gets the same three choices; the data-type restriction lives in IsVisible.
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
			// The default is the two-digit year form, not the first listed entry None.
			value = "idDATEFORMAT_SHORT";
			return true;
		}

		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Same read-only rule as the sibling formatting resolvers; e.g. IS_DESIGN false with
			// OBJ_TYPE other than VAR or SDT is read-only regardless of domain.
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
			// Example: DT_DATETIME with no domain and no subtype reaches true; DT_CHARACTER fails
			// the type test and is hidden.
			if(( TypedCompare(propertyBag,"OBJ_DATATYPE","DT_DATE") != 0  && TypedCompare(propertyBag,"OBJ_DATATYPE", "DT_DATETIME") != 0)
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
        /// Same names as the character-case resolver's list; GetDependencies returns this static
        /// array itself.
        /// </summary>
        private static String[] m_dependencies = new String[]{"OBJ_DATATYPE", "Type", "DomainKey", "VarBasedOn", "IDEnumDefinedValues", "HAS_DOMAIN", "IS_SUBTYPE", "IS_DESIGN", "OBJ_TYPE", "IsStandardVariable", "IsEnumerated"};


        public string[] GetDependencies()
        {

            return m_dependencies;
        }
	}
}
