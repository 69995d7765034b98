/*
 * Controls the No/Yes choice for NLS support. IsApplicable and IsValid share one test: the object
 * is neither id_OTYPE_VAR nor id_OTYPE_SDT, and its data type is DT_CHARACTER, DT_VARCHAR or
 * DT_LONGVARCHAR. GetValues passes the two fixed items through IsValid, so Yes is offered only
 * where that test holds and No is always kept.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTDB_NLS_SUPPORTResolver : ATTResourceResolverBase, IReadOnlyResolver, IValidResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// The three locking conditions are checked in order and the first match returns:
		/// IS_SUBTYPE true, AttEditReadonly set to -1 in the context, or IsStandardVariable true.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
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
			// Only Yes is checked against the type rules; No passes whatever the object type or
			// data type.
			if (TypedCompare(propertyBag, value, "Yes") == 0)
			{
				if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 ||
					   TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0 ||
					  (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") != 0 &&
					   TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") != 0 &&
					   TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") != 0))
					return false;
			}
			
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0 &&
			   TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0 &&
			  (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") == 0 ||
			   TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") == 0 ||
			   TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") == 0))
				return true;
			
			return false;
		}

		private static ValuesItem[] m_values = { 
			new ValuesItem("No", "No"), 
			new ValuesItem("Yes", "Yes") 
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Example: for a DT_NUMERIC attribute IsValid rejects Yes, so the returned sequence
			// holds only the No item.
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

		private static string[] m_dependencies = { "OBJ_TYPE", "OBJ_DATATYPE", "IS_SUBTYPE", "IsStandardVariable" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}	
}
