/*
 * Drives the hour-format property of an SDT item, which chooses how many time parts are shown and
 * defaults to hours and minutes. It is visible only for datetime data that has no domain and is
 * not a subtype, so a plain date item never shows it. It applies only when the item is not
 * enumerated.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMidHOURFORMATResolver : SDTITEMResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idHOURFORMAT_HOURMIN";
			return true;
		} 

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Uses the same locking rule as the date and case formats: standard variables always,
			// variables and SDTs that have a domain, and non-design objects of other types.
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
				
			// Only DT_DATETIME passes, so a DT_DATE item hides this property even though it shows
			// the date format.
			if (TypedCompare (propertyBag, "OBJ_DATATYPE", "DT_DATETIME") != 0 || TypedCompare (propertyBag, "HAS_DOMAIN", true) == 0 || TypedCompare (propertyBag, "IS_SUBTYPE", true) == 0)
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

		/// <summary>
		/// Each entry pairs a stored key with its display label, and the default
		/// idHOURFORMAT_HOURMIN is the middle entry.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("idHOURFORMAT_ONLYHOUR", "Only hour (hh)"),
																  new ValuesItem("idHOURFORMAT_HOURMIN", "Hour and minutes (hh:mm)"),
																  new ValuesItem("idHOURFORMAT_HOURMINSEC", "Hour, minutes and seconds (hh:mm:ss)")
		};

		private static string[] m_dependencies = new string[] {"OBJ_DATATYPE", "Type", "DomainKey", "VarBasedOn", "IDEnumDefinedValues", "HAS_DOMAIN", "IS_SUBTYPE", "IS_DESIGN", "OBJ_TYPE", "IsStandardVariable", "IsEnumerated"};
	}
}
