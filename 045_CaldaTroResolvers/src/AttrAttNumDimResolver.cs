/*
 * Governs an attribute's dimensions. ATTAttNumDimResolver chooses among Scalar, Vector and Matrix,
 * stored as 0, 1 and 2, and the rows and columns resolvers both depend on the AttNumDim property.
 * Rows apply to any dimension but 0 and columns only to 2, so a vector has rows alone and a matrix
 * has both. All three become read-only when VarDimsProtected or AttEditReadonly is -1 in the
 * context, or for a standard variable.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAttNumDimResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IApplyResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the string "0", the same form as the Scalar item in m_values.
			value = "0";
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// A collection attribute is locked first, before the context and standard-variable
			// checks are reached.
			if (TypedCompare(propertyBag, "AttCollection", true) == 0)
			{
				return true;
			}
			if (CompareFromContext(propertyBag, "VarDimsProtected", "-1") == 0)
			{
				return true;
			}
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}
			return false;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Examples: value "1" with AttCollection true fails, value "2" with AttCollection
			// false passes, and "0" always passes.
			if (TypedCompare(propertyBag, value, "1") == 0 &&
				TypedCompare(propertyBag, "AttCollection", true) == 0)
				return false;

			if (TypedCompare(propertyBag, value, "2") == 0 &&
			   TypedCompare(propertyBag, "AttCollection", true) == 0)
				return false;

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Any one of these four matches makes the dimension property inapplicable: an
			// id_OTYPE_ATT object, a DT_BLOB or DT_OBJECT data type, or an enumerated attribute.
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") == 0||
				TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0 ||
				TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_OBJECT") == 0 ||
				TypedCompare(propertyBag, "IsEnumerated", true) == 0)
				return false;
			
			return true;
		}

		private static ValuesItem[] m_values = { 
			new ValuesItem("0", "Scalar"), 
			new ValuesItem("1", "Vector"), 
			new ValuesItem("2", "Matrix") 
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Because items go through IsValid, a collection attribute is offered only Scalar,
			// while any other attribute gets all three.
			return ResolverBase.Where(m_values, delegate(ValuesItem v)
			{
				return IsValid(propertyBag, v.Value);
			});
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

		private static string[] m_dependencies = { "Type", "IDEnumDefinedValues", "OBJ_TYPE", "OBJ_DATATYPE", "IsEnumerated", "AttCollection", "IsStandardVariable" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class ATTAttRowsResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default row count is the integer 3, not a string like the AttNumDim values.
			value = 3;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "VarDimsProtected", "-1") == 0)
			{
				return true;
			}
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}
			
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Any AttNumDim other than "0" makes rows applicable, so both Vector ("1") and Matrix
			// ("2") carry a row count.
			if (TypedCompare(propertyBag, "AttNumDim", "0") != 0)
			{
				return true;
			}
			return false;
		}

		private static string[] m_dependencies = { "AttNumDim", "IsStandardVariable" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class ATTAttColsResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Columns default to the integer 3, the same as rows.
			value = 3;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "VarDimsProtected", "-1") == 0)
			{
				return true;
			}
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Only Matrix ("2") has columns; for Scalar and Vector this property is not
			// applicable.
			if (TypedCompare(propertyBag, "AttNumDim", "2") == 0)
			{
				return true;
			}
			return false;
		}

		private static string[] m_dependencies = { "AttNumDim", "IsStandardVariable" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
