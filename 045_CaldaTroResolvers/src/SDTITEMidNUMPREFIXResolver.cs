/*
 * Controls the numeric-prefix property of an SDT item, which has no default or value list here. It
 * shows only for numeric data that has no domain and is not a subtype, and it applies to
 * non-enumerated items. It is locked by the shared rule on design state, object type, domain and
 * standard variables.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMidNUMPREFIXResolver : SDTITEMResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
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
				
			// Only DT_NUMERIC passes, and a numeric item that has a domain or is marked as a
			// subtype still hides the property.
			if (TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") != 0 || TypedCompare (propertyBag, "HAS_DOMAIN", true) == 0 || TypedCompare (propertyBag, "IS_SUBTYPE", true) == 0)
				return false;
				
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable whenever IsEnumerated does not compare equal to true, which includes when
			// it is false.
			if (TypedCompare (propertyBag, "IsEnumerated", true) != 0)
				return true;

			return false;
		}

		public string[] GetDependencies()
		{ 
			return m_dependencies; 
		}

		private static string[] m_dependencies = new string[] {"OBJ_DATATYPE", "Type", "DomainKey", "VarBasedOn", "IDEnumDefinedValues", "HAS_DOMAIN", "IS_SUBTYPE", "IsEnumerated", "IS_DESIGN", "OBJ_TYPE", "IsStandardVariable"};	
	}
}
