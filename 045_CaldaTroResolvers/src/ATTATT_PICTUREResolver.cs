/*
 * Supplies the editing rules for one attribute property: an empty-string default, a read-only
 * test, a visibility test keyed on the data type, and an applicability test on IsEnumerated. Each
 * test reads values from the property bag through TypedCompare and treats a zero result as a
 * match. GetDependencies hands out one shared static list of the property names these rules and
 * the related formatting settings involve.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTATT_PICTUREResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		#endregion
		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only for date and datetime types, for a non-design object that is neither
			// id_OTYPE_VAR nor id_OTYPE_SDT, for a VAR or SDT that has a domain, and for standard
			// variables; e.g. a DT_NUMERIC variable of type id_OTYPE_VAR with no domain fails
			// every clause and stays editable.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATE") == 0 ||
				TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") == 0 ||
				(TypedCompare(propertyBag, "IS_DESIGN", false) == 0 && TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0 && TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0) ||
				((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 || TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0) && TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0) ||
				TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}
			return false;

		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_OBJECT") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
			{
				return false;
			}
			// Binary and multimedia types hide the property, as DT_GUID does below; any other data
			// type leaves it visible.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_OBJECT") == 0 ||
				TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0 ||
				TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BITMAP") == 0 ||
				TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VIDEO") == 0 ||
				TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_AUDIO") == 0
				)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_GUID") == 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable whenever IsEnumerated does not compare equal to true, so enumerated
			// attributes drop this property.
			if (TypedCompare(propertyBag, "IsEnumerated", true) != 0)
			{
				return true;
			}
			return false;
		}

		#endregion

        /// <summary>
        /// Static and shared by every instance; GetDependencies returns this array itself, so
        /// altering its elements affects all callers.
        /// </summary>
        private static String[] m_dependencies = new String[]{"OBJ_DATATYPE", "Type", "Length", "Decimals", "Signed", "IS_PASSWORD", "idNUMNUMBERS", "idTHOUSANDSEP", "idNUMPREFIX", "idCHARCASE", "idDATEFORMAT", "idHOURFORMAT", "IDEnumDefinedValues", "IsEnumerated", "IS_DESIGN", "OBJ_TYPE", "HAS_DOMAIN", "IsStandardVariable"};

        public string[] GetDependencies()
        {
 	        return m_dependencies;
        }
    }
}
