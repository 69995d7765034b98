/*
 * Drives the character-case property of an SDT item, a choice of None or Upper that defaults to
 * None. It is shown only for character, varchar and long-varchar data that has no domain and is
 * not a subtype, and it applies only to non-enumerated items. It is locked by the same rule on
 * design state, object type, domain and standard variables that the date, hour and numeric-prefix
 * resolvers use.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMidCHARCASEResolver : SDTITEMResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idCHARCASE_NONE";
			return true;
		} 

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Because && binds before ||, a standard variable is locked regardless of object type,
			// a variable or SDT only when it has a domain, and a non-design object of any other
			// type always.
			if ((TypedCompare (propertyBag, "IS_DESIGN", false) == 0 && TypedCompare (propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0 && TypedCompare (propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0) || 
				 ((TypedCompare (propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 || TypedCompare (propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0) && 
				 TypedCompare (propertyBag, "HAS_DOMAIN", true) == 0 || TypedCompare (propertyBag, "IsStandardVariable", true) == 0))
				return true;
				
			return false;
		}
		
		public bool IsVisible(IPropertyBag propertyBag)
		{	
			if (TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_OBJECT") == 0)
				return false;
			
			if (TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
				return false;
				
			// Any data type outside the three character types hides the property, so a numeric
			// item never shows it.
			if 
			(
				(
				TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") != 0 && 
				TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") != 0 &&
				TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") != 0
				) ||
				
				TypedCompare (propertyBag, "HAS_DOMAIN", true) == 0 ||
				TypedCompare (propertyBag, "IS_SUBTYPE", true) == 0
			)
				return false;

				
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare (propertyBag, "IsEnumerated", true) != 0)
				return true;

			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The full table is returned without looking at the bag.
			return m_values; 
		}

		public object GetValueFromName(string name)
		{ 
			return GetValue (m_values, name); 
		}

		public string GetNameFromValue(object value)
		{ 
			return GetName (m_values, value); 
		}

		public bool GetNonExclusiveValuesSupported()
		{ 
			return false; 
		}

		public string[] GetDependencies()
		{ 
			return m_dependencies; 
		}

		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("idCHARCASE_NONE", "None"),
																  new ValuesItem("idCHARCASE_UPPER", "Upper")
		};

		private static string[] m_dependencies = new string[] {"OBJ_DATATYPE", "Type", "DomainKey", "VarBasedOn", "IDEnumDefinedValues", "HAS_DOMAIN", "IS_SUBTYPE", "IS_DESIGN", "OBJ_TYPE", "IsStandardVariable", "IsEnumerated"};
			
	}
}
