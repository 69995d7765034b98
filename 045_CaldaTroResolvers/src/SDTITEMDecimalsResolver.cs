/*
 * Computes a default count of decimals from the data type and hour format, and decides read-only
 * state and visibility from other properties in the bag. Dates default to 0. Datetimes default to
 * 2, 5 or 8 depending on idHOURFORMAT. The field is locked for subtypes, domain items and standard
 * variables, or when the AttEditReadonly comparison matches "-1". It is shown only for DT_NUMERIC.
 */
using System;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMDecimalsResolver : SDTITEMResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATE") == 0)
			{
				value = 0;
				return true;
			}
			// Each DT_DATETIME branch needs both comparisons to match. A datetime with an hour
			// format outside the three listed falls through every branch to the final false.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") == 0 &&
				TypedCompare(propertyBag, "idHOURFORMAT", "idHOURFORMAT_HOURMIN") == 0)
			{
				value = 5;
				return true;
			}
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") == 0 &&
				TypedCompare(propertyBag, "idHOURFORMAT", "idHOURFORMAT_ONLYHOUR") == 0)
			{
				value = 2;
				return true;
			}
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") == 0 &&
				TypedCompare(propertyBag, "idHOURFORMAT", "idHOURFORMAT_HOURMINSEC") == 0)
			{
				value = 8;
				return true;
			}
			// When no rule matched, false tells the caller that no default is offered. The value
			// is set to 0 only because an out parameter must be assigned on every path.
			value = 0;
			return false;
		}
		/// <summary>
		/// Same four ordered checks as the other item resolvers; the first match returns true.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)		{
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0)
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

        public bool IsVisible(IPropertyBag propertyBag)		{
			// A DT_BLOB item is rejected first, and the next test hides every other type that is
			// not DT_NUMERIC, so only DT_NUMERIC items reach true.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") != 0)
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// Includes idHOURFORMAT because the DT_DATETIME defaults above depend on it.
        /// </summary>
        private static string[] m_dependencies = new string[] {
																   "Type",
																   "Length",
																   "OBJ_DATATYPE",
																   "idHOURFORMAT",
																   "IS_SUBTYPE",
																   "HAS_DOMAIN",
																   "IsStandardVariable"
															   };
		public string[] GetDependencies()		{
			return m_dependencies;
		}
	}
}
