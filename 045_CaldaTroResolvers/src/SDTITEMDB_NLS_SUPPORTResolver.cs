/*
 * Six resolvers decide, from other bag values and from context flags, how several item properties
 * behave. The DB_NLS_SUPPORT resolver allows "Yes" only on character data types for items that are
 * not id_OTYPE_VAR or id_OTYPE_SDT, and it filters its Yes/No table through IsValid. The
 * value-range, regular-expression and validation-message resolvers share the AttEditReadonly and
 * IsStandardVariable read-only checks, and none of them applies to formula items. The idNUMNUMBERS
 * and idTHOUSANDSEP resolvers share the same dependency list and the same read-only and visibility
 * logic for numeric items.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMDB_NLS_SUPPORTResolver :
		SDTITEMResourceResolverBase,
		IReadOnlyResolver,
		IValidResolver,
		IApplyResolver,
		IValuesResolver
	{
		/// <summary>
		/// Each value equals its name, so GetValueFromName and GetNameFromValue map "Yes" and "No"
		/// to themselves.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("No","No"),
			new ValuesItem("Yes","Yes")
		};

		private static string[] m_dependencies = new String[]
		{
			"OBJ_TYPE",
			"OBJ_DATATYPE",
			"IS_SUBTYPE",
			"IsStandardVariable"
		};

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only when IS_SUBTYPE is true, when the context flag AttEditReadonly equals
			// "-1", or when IsStandardVariable is true. The first match returns.
			if ((TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0))
			{
				return true;
			}

			if ((CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0))
			{
				return true;
			}

			if ((TypedCompare(propertyBag, "IsStandardVariable", true) == 0))
			{
				return true;
			}

			return false;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only "Yes" can be rejected; "No" and any other value always pass.
			if ((TypedCompare(propertyBag, value, "Yes") == 0))
			{
				// "Yes" is refused when OBJ_TYPE is id_OTYPE_VAR or id_OTYPE_SDT, or when the data
				// type is none of the three character types. Example: a DT_NUMERIC item rejects
				// "Yes", while a DT_VARCHAR item of another object type accepts it. Every
				// comparison is evaluated.
				if (((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0) |
					((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0) |
					((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") != 0) &
					((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") != 0) &
					(TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") != 0))))))
				{
					return false;
				}
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable exactly where IsValid accepts "Yes": the item is neither id_OTYPE_VAR nor
			// id_OTYPE_SDT, and its data type is one of DT_CHARACTER, DT_VARCHAR or
			// DT_LONGVARCHAR.
			if (((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0) &
				(TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0)))
			{
				if (((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") == 0) |
					((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") == 0) |
					(TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") == 0))))
				{
					return true;
				}
			}

			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Where "Yes" is invalid only "No" is offered; otherwise both entries are returned.
			return Where(m_values, (v) => IsValid(propertyBag, v.Value));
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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class SDTITEMAttValueRangeResolver :
		SDTITEMResourceResolverBase,
		IReadOnlyResolver,
		IVisibleResolver,
		IApplyResolver
	{
		private static string[] m_dependencies = new String[]
		{
			"Type",
			"idATTISFORMULA",
			"OBJ_DATATYPE",
			"IsStandardVariable",
			"IsEnumerated"
		};

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Checked in order: the context flag AttEditReadonly equals "-1", then
			// IsStandardVariable is true, then IsEnumerated is true.
			if ((CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0))
			{
				return true;
			}

			if ((TypedCompare(propertyBag, "IsStandardVariable", true) == 0))
			{
				return true;
			}

			if ((TypedCompare(propertyBag, "IsEnumerated", true) == 0))
			{
				return true;
			}

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Type is checked with Compare against the string "15", not with TypedCompare like the
			// other checks.
			if ((Compare(propertyBag, "Type", "15") == 0))
			{
				return false;
			}

			if ((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0))
			{
				return false;
			}

			if ((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_GUID") == 0))
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "idATTISFORMULA", true) != 0))
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class SDTITEMAttRegExResolver :
		SDTITEMResourceResolverBase,
		IReadOnlyResolver,
		IVisibleResolver,
		IApplyResolver
	{
		private static string[] m_dependencies = new String[]
		{
			"Type",
			"OBJ_DATATYPE",
			"AttValueRange",
			"IsStandardVariable",
			"idATTISFORMULA"
		};

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only whenever AttValueRange compares unequal to the empty string, so this
			// property stays locked while a value range is set.
			if ((TypedCompare(propertyBag, "AttValueRange", "") != 0))
			{
				return true;
			}

			if ((CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0))
			{
				return true;
			}

			if ((TypedCompare(propertyBag, "IsStandardVariable", true) == 0))
			{
				return true;
			}

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Visible only for DT_CHARACTER, DT_LONGVARCHAR or DT_VARCHAR; any other data type
			// hides it.
			if (((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") != 0) &
				((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") != 0) &
				(TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") != 0))))
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "idATTISFORMULA", true) != 0))
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class SDTITEMAttValidationFailedMsgResolver :
		SDTITEMResourceResolverBase,
		IReadOnlyResolver,
		IApplyResolver
	{
		private static string[] m_dependencies = new String[]
		{
			"idATTISFORMULA",
			"IsStandardVariable",
			"IS_SUBTYPE"
		};

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Same two read-only checks as the value-range resolver, with IS_SUBTYPE added as a
			// third.
			if ((CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0))
			{
				return true;
			}

			if ((TypedCompare(propertyBag, "IsStandardVariable", true) == 0))
			{
				return true;
			}

			if ((TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0))
			{
				return true;
			}

			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "idATTISFORMULA", true) != 0))
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class SDTITEMidNUMNUMBERSResolver :
		SDTITEMResourceResolverBase,
		IDefaultResolver,
		IReadOnlyResolver,
		IVisibleResolver,
		IApplyResolver,
		IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("idNUMNUMBERS_BLANK","Blank"),
			new ValuesItem("idNUMNUMBERS_ZERO","Zero"),
			new ValuesItem("idNUMNUMBERS_BZERO","Blank when Zero")
		};

		private static string[] m_dependencies = new String[]
		{
			"OBJ_DATATYPE",
			"Type",
			"DomainKey",
			"VarBasedOn",
			"IDEnumDefinedValues",
			"HAS_DOMAIN",
			"IS_SUBTYPE",
			"IsEnumerated",
			"IS_DESIGN",
			"OBJ_TYPE",
			"IsStandardVariable"
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default matches the first table entry, named Blank.
			value = "idNUMNUMBERS_BLANK";
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only in three cases. The first is IS_DESIGN false on an item that is neither
			// id_OTYPE_VAR nor id_OTYPE_SDT. The second is an id_OTYPE_VAR or id_OTYPE_SDT item
			// whose HAS_DOMAIN is true. The third is any standard variable. For example, a
			// variable with a domain is read-only even when IS_DESIGN is true. Every comparison
			// runs, because & and | do not short-circuit.
			if (((TypedCompare(propertyBag, "IS_DESIGN", false) == 0) &
				((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0) &
				(TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0))) |
				((((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0) |
				(TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0)) &
				(TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0)) |
				(TypedCompare(propertyBag, "IsStandardVariable", true) == 0)))
			{
				return true;
			}

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// DT_OBJECT and DT_BLOB items are hidden early. The final check hides everything else
			// that is not plain numeric.
			if ((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_OBJECT") == 0))
			{
				return false;
			}

			if ((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0))
			{
				return false;
			}

			if ((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0))
			{
				return false;
			}

			// Only a DT_NUMERIC item with neither HAS_DOMAIN nor IS_SUBTYPE true reaches the final
			// return true.
			if (((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") != 0) |
				((TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0) |
				(TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0))))
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "IsEnumerated", true) != 0))
			{
				return true;
			}

			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The whole table is offered unfiltered, because this resolver has no IsValid.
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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class SDTITEMidTHOUSANDSEPResolver :
		SDTITEMResourceResolverBase,
		IDefaultResolver,
		IReadOnlyResolver,
		IVisibleResolver,
		IApplyResolver
	{
		private static string[] m_dependencies = new String[]
		{
			"OBJ_DATATYPE",
			"Type",
			"DomainKey",
			"VarBasedOn",
			"IDEnumDefinedValues",
			"HAS_DOMAIN",
			"IS_SUBTYPE",
			"IsEnumerated",
			"IS_DESIGN",
			"OBJ_TYPE",
			"IsStandardVariable"
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		/// <summary>
		/// Same read-only condition as the idNUMNUMBERS resolver; a change to one belongs in the
		/// other too.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (((TypedCompare(propertyBag, "IS_DESIGN", false) == 0) &
				((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0) &
				(TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0))) |
				((((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0) |
				(TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0)) &
				(TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0)) |
				(TypedCompare(propertyBag, "IsStandardVariable", true) == 0)))
			{
				return true;
			}

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Same outcome as idNUMNUMBERS: only DT_NUMERIC items that have no domain and are not
			// subtypes are shown.
			if ((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_OBJECT") == 0))
			{
				return false;
			}

			if ((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0))
			{
				return false;
			}

			if (((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") != 0) |
				((TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0) |
				(TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0))))
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "IsEnumerated", true) != 0))
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
