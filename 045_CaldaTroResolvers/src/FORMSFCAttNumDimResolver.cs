/*
 * Controls the AttNumDim property, whose values "0", "1" and "2" are named Scalar, Vector and
 * Matrix. It is always hidden, and it becomes read-only when any one of four conditions holds. It
 * applies only when OBJ_TYPE is not id_OTYPE_ATT, OBJ_DATATYPE is neither DT_BLOB nor DT_OBJECT,
 * and the attribute is not enumerated. When the context's AttCollection is true, IsValid rejects
 * "1" and "2", and GetValues filters its list through IsValid, so Scalar is the only value
 * offered.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	sealed class FORMSFCAttNumDimResolver : FORMSFCResourceResolverBase, IReadOnlyResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		#region Resolver members

		// Implements IReadOnlyResolver.IsReadOnly
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Any one of the four checks makes the property read-only; the first three read
			// context values, and the last reads IsStandardVariable from the bag itself.
			if (this.TypedCompareFromContext(propertyBag, "AttCollection", true) == 0)
			{
				return true;
			}
			// VarDimsProtected and AttEditReadonly are compared with the string "-1" through
			// CompareFromContext rather than through the typed comparison.
			if (this.CompareFromContext(propertyBag, "VarDimsProtected", "-1") == 0)
			{
				return true;
			}
		    if (this.CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
			{
				return true;
			}
			if (this.TypedCompare(propertyBag, "IsStandardVariable", true) == 0) 
			{
				return true;
			}
			return false;
		}

		// Implements IVisibleResolver.IsVisible
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// visible(false)
			return false;
		}

		/// <summary>
		/// Static and shared; IsValid and the name/value lookups all work with these string values.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("0", "Scalar"),
			new ValuesItem("1", "Vector"),
			new ValuesItem("2", "Matrix")
		};

		// Implements IValidResolver.IsValid
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Example: value "1" with AttCollection true is invalid; value "1" with AttCollection
			// false passes both checks and returns true.
			if ((this.TypedCompare(propertyBag, value, "1") == 0) 
                 && (this.TypedCompareFromContext(propertyBag, "AttCollection", true) == 0))
			{
				return false;
			}
			if ((this.TypedCompare(propertyBag, value, "2") == 0) 
                 && (this.TypedCompareFromContext(propertyBag, "AttCollection", true) == 0))
			{
				return false;
			}
			return true;
		}

		// Implements IApplyResolver.IsApplicable
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// applicable((OBJ_TYPE!id_OTYPE_ATT(id_OTYPE_ATT)&OBJ_DATATYPE!DT_BLOB(DT_BLOB)&OBJ_DATATYPE!DT_OBJECT(DT_OBJECT)&IsEnumerated!true(true);null))
			if ((this.TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") != 0)
				 && (this.TypedCompareFromContext(propertyBag, "OBJ_DATATYPE", "DT_BLOB") != 0)
				 && (this.TypedCompareFromContext(propertyBag, "OBJ_DATATYPE", "DT_OBJECT") != 0)
                 && this.TypedCompareFromContext(propertyBag, "IsEnumerated", true) != 0) // [0;1] != 1
			{
				// Reached only when all four comparisons are non-zero, meaning none of the
				// excluded types matches and the attribute is not enumerated.
				return true;
			}
			return false;
		}

		// Implements IValuesResolver.GetValues
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Filters the shared table through IsValid with the same bag, so the list offered
			// depends on AttCollection at the time of the call.
			return Where(m_values, (v => IsValid(propertyBag, v.Value)));
		}

		/// <summary>
		/// Translates between names and values through base-class helpers over the same table.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string	GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		// Implements IValuesResolver.GetNonExclusiveValuesSupported
		public bool GetNonExclusiveValuesSupported()
		{
			// nonExclusiveValues(false)
			return false;
        }
		#endregion

		#region Resolver contract

		/// <summary>
		/// IsStandardVariable is listed because IsReadOnly reads it from the bag.
		/// </summary>
		static string[] m_dependencies = new string[]
			{
				"Type",
				"IDEnumDefinedValues",
				"IsStandardVariable"
			};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}
}
