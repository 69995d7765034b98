/*
 * Rules for the AttNumDim property, whose values are "0", "1" and "2" (named Scalar, Vector and
 * Matrix), and for the row and column counts that depend on it. The dimension resolver offers its
 * fixed table filtered through IsValid, so the choices on offer depend on AttCollection. The rows
 * resolver applies to any dimension other than "0", and the columns resolver applies only to "2".
 * The read-only checks also consult the context flags VarDimsProtected and AttEditReadonly,
 * comparing each with "-1" through CompareFromContext.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMAttNumDimResolver :
		SDTITEMResourceResolverBase,
		IDefaultResolver,
		IReadOnlyResolver,
		IValidResolver,
		IApplyResolver,
		IValuesResolver
	{
		/// <summary>
		/// The values are strings, so the default and every comparison use "0" rather than the
		/// integer 0.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("0","Scalar"),
			new ValuesItem("1","Vector"),
			new ValuesItem("2","Matrix")
		};

		private static string[] m_dependencies = new String[]
		{
			"Type",
			"IDEnumDefinedValues",
			"OBJ_TYPE",
			"OBJ_DATATYPE",
			"IsEnumerated",
			"AttCollection",
			"IsStandardVariable"
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "0";
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Four conditions are checked in order and any one makes the property read-only:
			// AttCollection is true, either context flag equals "-1", or IsStandardVariable is
			// true.
			if ((TypedCompare(propertyBag, "AttCollection", true) == 0))
			{
				return true;
			}

			if ((CompareFromContext(propertyBag, "VarDimsProtected", "-1") == 0))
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
			// For collection items only "0" is valid. "1" and "2" are rejected when AttCollection
			// compares equal to true. Every other value passes, including values that are not in
			// m_values.
			if (((TypedCompare(propertyBag, value, "1") == 0) &
				(TypedCompare(propertyBag, "AttCollection", true) == 0)))
			{
				return false;
			}

			if (((TypedCompare(propertyBag, value, "2") == 0) &
				(TypedCompare(propertyBag, "AttCollection", true) == 0)))
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable only when OBJ_TYPE is not id_OTYPE_ATT, the data type is neither DT_BLOB
			// nor DT_OBJECT, and the item is not enumerated. All four comparisons run.
			if (((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") != 0) &
				((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") != 0) &
				((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_OBJECT") != 0) &
				(TypedCompare(propertyBag, "IsEnumerated", true) != 0)))))
			{
				return true;
			}

			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Example: with AttCollection true, IsValid drops "1" and "2", so only Scalar ("0") is
			// offered. Otherwise all three entries are returned.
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

	internal sealed class SDTITEMAttRowsResolver :
		SDTITEMResourceResolverBase,
		IDefaultResolver,
		IReadOnlyResolver,
		IApplyResolver
	{
		private static string[] m_dependencies = new String[]
		{
			"AttNumDim",
			"IsStandardVariable"
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default of 3 is an int, unlike the string values of AttNumDim.
			value = 3;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if ((CompareFromContext(propertyBag, "VarDimsProtected", "-1") == 0))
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

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable for Vector ("1") and Matrix ("2"), that is, whenever AttNumDim does not
			// compare equal to "0".
			if ((TypedCompare(propertyBag, "AttNumDim", "0") != 0))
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

	internal sealed class SDTITEMAttColsResolver :
		SDTITEMResourceResolverBase,
		IDefaultResolver,
		IReadOnlyResolver,
		IApplyResolver
	{
		private static string[] m_dependencies = new String[]
		{
			"AttNumDim",
			"IsStandardVariable"
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 3;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if ((CompareFromContext(propertyBag, "VarDimsProtected", "-1") == 0))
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

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable only for Matrix ("2"), so a Vector item gets rows but no columns.
			if ((TypedCompare(propertyBag, "AttNumDim", "2") == 0))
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
