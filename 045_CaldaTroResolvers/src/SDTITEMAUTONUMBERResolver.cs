/*
 * Resolvers for the AUTONUMBER property and for three companion properties whose visibility
 * depends on it. Each resolver reads other values from the property bag through TypedCompare and
 * reports whether its property is read-only, visible, valid or applicable. GetDependencies returns
 * the static list of property names that the resolver reads. The three companion resolvers share
 * one visibility rule: they are hidden when AUTONUMBER compares equal to false or when OBJ_TYPE is
 * id_OTYPE_VAR or id_OTYPE_SDT. All four resolvers share the same IS_DESIGN and IS_SUBTYPE
 * read-only checks.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMAUTONUMBERResolver :
		SDTITEMResourceResolverBase,
		IReadOnlyResolver,
		IValidResolver,
		IVisibleResolver,
		IApplyResolver
	{
		private static string[] m_dependencies = new String[]
		{
			"Type",
			"OBJ_DATATYPE",
			"OBJ_TYPE",
			"IsEnumerated",
			"idATTISFORMULA",
			"IS_DESIGN",
			"IS_SUBTYPE"
		};

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// The property is read-only when IS_DESIGN compares equal to false or IS_SUBTYPE
			// compares equal to true. The first match returns.
			if ((TypedCompare(propertyBag, "IS_DESIGN", false) == 0))
			{
				return true;
			}

			if ((TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0))
			{
				return true;
			}

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") != 0))
			{
				return false;
			}

			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Rejects the value true only when OBJ_DATATYPE is not DT_NUMERIC. Any other value
			// passes, and so does any value on a numeric item. The single & evaluates both
			// comparisons every time.
			if (((TypedCompare(propertyBag, value, true) == 0) &
				(TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") != 0)))
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable only when all five conditions hold: the data type is DT_NUMERIC, OBJ_TYPE
			// is neither id_OTYPE_VAR nor id_OTYPE_SDT, and neither IsEnumerated nor
			// idATTISFORMULA is true. For example, a numeric item that is enumerated is not
			// applicable. The non-short-circuit & makes all five comparisons run.
			if (((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") == 0) &
				((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0) &
				((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0) &
				((TypedCompare(propertyBag, "IsEnumerated", true) != 0) &
				(TypedCompare(propertyBag, "idATTISFORMULA", true) != 0))))))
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

	internal sealed class SDTITEMAUTONUMBER_STARTResolver :
		SDTITEMResourceResolverBase,
		IReadOnlyResolver,
		IVisibleResolver
	{
		private static string[] m_dependencies = new String[]
		{
			"AUTONUMBER",
			"OBJ_TYPE",
			"IS_DESIGN",
			"IS_SUBTYPE"
		};

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "IS_DESIGN", false) == 0))
			{
				return true;
			}

			if ((TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0))
			{
				return true;
			}

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden if any of the three comparisons matches, and the | operator evaluates all of
			// them.
			if (((TypedCompare(propertyBag, "AUTONUMBER", false) == 0) |
				((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0) |
				(TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0))))
			{
				return false;
			}

			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class SDTITEMAUTONUMBER_STEPResolver :
		SDTITEMResourceResolverBase,
		IReadOnlyResolver,
		IVisibleResolver
	{
		private static string[] m_dependencies = new String[]
		{
			"AUTONUMBER",
			"OBJ_TYPE",
			"IS_DESIGN",
			"IS_SUBTYPE"
		};

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "IS_DESIGN", false) == 0))
			{
				return true;
			}

			if ((TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0))
			{
				return true;
			}

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Same visibility rule as the START resolver above; keep the two in step when changing
			// either one.
			if (((TypedCompare(propertyBag, "AUTONUMBER", false) == 0) |
				((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0) |
				(TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0))))
			{
				return false;
			}

			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class SDTITEMAUTONUMBER_FORREPLICATIONResolver :
		SDTITEMResourceResolverBase,
		IDefaultResolver,
		IReadOnlyResolver,
		IVisibleResolver,
		IApplyResolver
	{
		private static string[] m_dependencies = new String[]
		{
			"IDEnumDefinedValues",
			"AUTONUMBER",
			"OBJ_TYPE",
			"IS_DESIGN",
			"IS_SUBTYPE",
			"IsEnumerated"
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is true whatever the bag holds.
			value = true;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "IS_DESIGN", false) == 0))
			{
				return true;
			}

			if ((TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0))
			{
				return true;
			}

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (((TypedCompare(propertyBag, "AUTONUMBER", false) == 0) |
				((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0) |
				(TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0))))
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable unless IsEnumerated compares equal to true. The other dependencies feed
			// IsReadOnly and IsVisible.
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
