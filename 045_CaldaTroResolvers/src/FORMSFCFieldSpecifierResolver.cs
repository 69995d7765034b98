/*
 * Decides when a field-specifier property applies. It applies in Design mode to attributes whose
 * BaseAttType is LongVarChar, LongVarBinary, Udt or Array, or whose PROP_EXT_BASE_ATT_COLLECTION
 * flag is true. IsValid rejects a value that compares equal to null. No visibility rule is
 * declared, so this resolver answers only validity and applicability.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDPanel;
using CaldaTro.Common.Objects.KBModel;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Services;
using CaldaTro.Common.Types;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMSFCFieldSpecifierResolver : FORMSFCResourceResolverBase, IValidResolver, IApplyResolver
    {
        public bool IsValid (IPropertyBag propertyBag, Object value)
        {
            if (Compare (propertyBag, value, null) == 0)
                return false;
            if (Compare (propertyBag, value, null) == 0)
                return false;
            return true;
        }

        public bool IsApplicable (IPropertyBag propertyBag)
        {
            // Any one type match, or the collection flag alone, is enough. For example, a Udt
            // attribute in Design mode returns true, while the same attribute outside Design mode
            // returns false.
            if (	TypedCompare (propertyBag, PropertiesNames.BaseAttType, GxType.LongVarChar) == 0
                    || TypedCompare(propertyBag, PropertiesNames.BaseAttType, GxType.LongVarBinary) == 0
                    || TypedCompare(propertyBag, PropertiesNames.BaseAttType, GxType.Udt) == 0
                    || TypedCompare(propertyBag, PropertiesNames.BaseAttType, GxType.Array) == 0
                    || TypedCompare(propertyBag, PropertiesNames.PROP_EXT_BASE_ATT_COLLECTION, true) == 0
                )
            {
                if (TypedCompareFromContext (propertyBag, PropertiesNames.UserMode, FormStandaloneUserMode.Design) == 0)
                    return true;
            }
            return false;
        }

        public string[] GetDependencies ()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Lists the bag properties the type test reads; UserMode comes from the context.
        /// </summary>
        private static string[] m_dependencies =
			{
				PropertiesNames.AttID,
				PropertiesNames.BaseAttType,
				PropertiesNames.PROP_EXT_BASE_ATT_COLLECTION
			};

    }
}
