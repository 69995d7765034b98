/*
 * Governs the thousands-separator switch of an attribute, whose default value is boolean false. It
 * is shown only for DT_NUMERIC attributes without a domain that are not subtypes. It turns
 * read-only under the same rule as the other formatting resolvers and applies only when
 * IsEnumerated is not true. Each test matches bag values through TypedCompare, with zero as
 * equality.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTidTHOUSANDSEPResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A bool, unlike the string codes the other formatting resolvers default to.
			value = false;
			return true;
		}

		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only for a non-design object that is neither VAR nor SDT, for a VAR or SDT with
			// a domain, and for a standard variable.
			if ((TypedCompare(propertyBag, "IS_DESIGN", false) == 0 && TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0 && TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0)
				|| ((TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 || TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0) && TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0)
				|| TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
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
			// Example: DT_NUMERIC, no domain, not a subtype gives true; DT_VARCHAR or any domain
			// gives false.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") != 0 
				|| TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0
				|| TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsEnumerated", true) != 0)
			{
				return true;
			}
			return false;
		}

		#endregion

        /// <summary>
        /// Shared static list of bag property names, returned as is by GetDependencies.
        /// </summary>
        private static String[] m_dependencies = new String[]{"OBJ_DATATYPE", "Type", "DomainKey", "VarBasedOn", "IDEnumDefinedValues", "HAS_DOMAIN", "IS_SUBTYPE", "IsEnumerated", "IS_DESIGN", "OBJ_TYPE", "IsStandardVariable"};

        public string[] GetDependencies()
        {
 	        return m_dependencies;
        }
	}
}
