/*
 * Decides the default, read-only state, visibility and applicability of the picture property of an
 * SDT item. Its default is an empty string. It is locked for date and datetime types and for
 * non-design objects that are neither variables nor SDTs. It is hidden for object, blob, media and
 * GUID data types, and applies only to items that are not enumerated. Every rule reads the given
 * property bag through TypedCompare, and a zero result counts as a match.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMATT_PICTUREResolver : SDTITEMResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		} 

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// && binds tighter than ||, so the last group reads as (variable or SDT with a domain)
			// or a standard variable, and a standard variable is locked whatever its object type.
			if (TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_DATE") == 0 || 
				TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_DATETIME") == 0 ||
				(TypedCompare (propertyBag, "IS_DESIGN", false) == 0 && TypedCompare (propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0 && TypedCompare (propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0) || 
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
				
			// DT_BITMAP, DT_VIDEO and DT_AUDIO also hide the picture property.
			if (TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_OBJECT") == 0 || 
				TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0 ||
				TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_BITMAP") == 0 ||
				TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_VIDEO") == 0 ||
				TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_AUDIO") == 0)
				return false;

			if (TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_GUID") == 0)
				return false;
				
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare (propertyBag, "IsEnumerated", true) != 0)
				return true;

			return false;
		}

		public string[] GetDependencies()
		{ 
			return m_dependencies; 
		}

		private static string[] m_dependencies = new string[] {"OBJ_DATATYPE", "Type", "Length", "Decimals", "Signed", "IS_PASSWORD", "idNUMNUMBERS", "idTHOUSANDSEP", "idNUMPREFIX", "idCHARCASE", "idDATEFORMAT", "idHOURFORMAT", "IDEnumDefinedValues", "IsEnumerated", "IS_DESIGN", "OBJ_TYPE", "HAS_DOMAIN", "IsStandardVariable"};
	}
}
