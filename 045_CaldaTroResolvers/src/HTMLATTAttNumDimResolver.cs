/*
 * Controls AttNumDim, whose values are the strings "0", "1" and "2", named Scalar, Vector and
 * Matrix. The property is hidden. It applies only when the context OBJ_TYPE is not id_OTYPE_ATT,
 * OBJ_DATATYPE is neither DT_BLOB nor DT_OBJECT, and IsEnumerated is not true. Validity and the
 * offered value list share one rule: a collection may only be scalar.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTAttNumDimResolver : HTMLATTResourceResolverBase,
		IReadOnlyResolver,
		IValidResolver,
		IVisibleResolver,
		IApplyResolver,
		IValuesResolver
	{
				/// <summary>
				/// The bag holds these value strings, and the row and column index resolvers
				/// compare AttNumDim against "0" and "2".
				/// </summary>
				private static ValuesItem[] m_values = new ValuesItem[] {new ValuesItem("0", "Scalar"), new ValuesItem("1", "Vector"), new ValuesItem("2", "Matrix")};

		/// <summary>
		/// The checks run in order and the first match locks the property: AttCollection true,
		/// context VarDimsProtected "-1", context AttEditReadonly "-1", then IsStandardVariable
		/// true.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "AttCollection", true) == 0)
				return true;
			if (this.CompareFromContext(propertyBag, "VarDimsProtected", "-1") == 0)
				return true;
			if (this.CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
				return true;
			if (this.TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
				return true;
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		/// <summary>
		/// Example: with AttCollection true, "1" and "2" fail and only "0" passes; with
		/// AttCollection false every value passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if ((this.TypedCompare(propertyBag, value, "1") == 0)
						&& (this.TypedCompare(propertyBag, "AttCollection", true) == 0))
				return false;
			if ((this.TypedCompare(propertyBag, value, "2") == 0)
						&& (this.TypedCompare(propertyBag, "AttCollection", true) == 0))
				return false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((((((this.TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") != 0) 
						&& (this.TypedCompareFromContext(propertyBag, "OBJ_DATATYPE", "DT_BLOB") != 0)) 
					&& (this.TypedCompareFromContext(propertyBag, "OBJ_DATATYPE", "DT_OBJECT") != 0)) 
				&& (this.TypedCompare(propertyBag, "IsEnumerated", true) != 0))))
				return true;
			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Filters the fixed list through IsValid, so a collection is offered only Scalar.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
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
		/// <summary>
		/// Type and IDEnumDefinedValues are listed alongside the three bag properties read by the
		/// rules above.
		/// </summary>
		private static string[] m_dependencies = new string[] {"Type", "IDEnumDefinedValues", "IsEnumerated", "AttCollection", "IsStandardVariable"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}				
	}
}
