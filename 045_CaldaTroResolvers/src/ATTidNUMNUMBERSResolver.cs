/*
 * Describes how a numeric attribute displays its value, with three exclusive choices, Blank, Zero
 * and Blank when Zero, and Blank as the default. The property is shown only for DT_NUMERIC
 * attributes with no domain that are not subtypes. It becomes read-only under the same rule as the
 * other formatting resolvers here and applies only when IsEnumerated is not true. Bag values are
 * matched through TypedCompare, zero meaning equal.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTidNUMNUMBERSResolver : ATTResourceResolverBase, IValuesResolver, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		private static ValuesItem[] m_values =
		{
			new ValuesItem("idNUMNUMBERS_BLANK", "Blank"),
			new ValuesItem("idNUMNUMBERS_ZERO", "Zero"),
			new ValuesItem("idNUMNUMBERS_BZERO", "Blank when Zero")
		};

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// No filtering per bag; all three choices are always offered.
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
			value = "idNUMNUMBERS_BLANK";
			return true;
		}

		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only when a non-design object is neither VAR nor SDT, when a VAR or SDT has a
			// domain, or for a standard variable; e.g. design mode with no domain and not standard
			// stays editable.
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
			// Any type other than DT_NUMERIC is hidden, as is any attribute with a domain or a
			// subtype.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") != 0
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
        /// Same names as the other numeric resolvers, in the same order; returned as the shared
        /// static array.
        /// </summary>
        private static String[] m_dependencies = new String[]{"OBJ_DATATYPE", "Type", "DomainKey", "VarBasedOn", "IDEnumDefinedValues", "HAS_DOMAIN", "IS_SUBTYPE", "IsEnumerated", "IS_DESIGN", "OBJ_TYPE", "IsStandardVariable"};

        public string[] GetDependencies()
        {
 	        return m_dependencies;
        }
	}
}
