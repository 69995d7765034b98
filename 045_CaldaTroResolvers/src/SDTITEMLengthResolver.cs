/*
 * Supplies a default length from the data type and date format, and decides read-only state and
 * visibility from other bag properties. Most types map straight to one number. DT_DATETIME picks
 * 0, 8 or 10 from idDATEFORMAT. Read-only follows the same four checks as the other item
 * resolvers, and only DT_NUMERIC and DT_CHARACTER items show the field.
 */
using System;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMLengthResolver : SDTITEMResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Branches are tried top to bottom and the first match wins, so each data type reaches
			// exactly one rule.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") == 0)
			{
				value = 20;
				return true;
			}
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATE") == 0)
			{
				value = 8;
				return true;
			}
			// A DT_DATETIME item also needs a matching date format. With idDATEFORMAT_SHORT it
			// gets 8, the same as DT_DATE. With an unlisted format it falls through to the final
			// false.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") == 0 &&
				TypedCompare(propertyBag, "idDATEFORMAT", "idDATEFORMAT_NONE") == 0)
			{
				value = 0;
				return true;
			}
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") == 0 &&
				TypedCompare(propertyBag, "idDATEFORMAT", "idDATEFORMAT_SHORT") == 0)
			{
				value = 8;
				return true;
			}
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") == 0 &&
				TypedCompare(propertyBag, "idDATEFORMAT", "idDATEFORMAT_LONG") == 0)
			{
				value = 10;
				return true;
			}
			// DT_LONGVARCHAR gets by far the largest default, 2097152, compared with 40 for
			// DT_VARCHAR.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") == 0)
			{
				value = 2097152;
				return true;
			}
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") == 0)
			{
				value = 40;
				return true;
			}
			// Types with no rule, such as DT_NUMERIC, end here. False means no default is offered,
			// and 4 is written only because an out parameter must be assigned.
			value = 4;
			return false;
		}
		/// <summary>
		/// Returns true on the first of four ordered matches; a bag matching none stays editable.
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
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
			{
				return false;
			}
			// Only DT_NUMERIC and DT_CHARACTER pass. The defaults computed for DT_VARCHAR,
			// DT_LONGVARCHAR, DT_DATE and DT_DATETIME therefore belong to a field that is not
			// shown.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") != 0 && 
				TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") != 0)
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// Includes idDATEFORMAT because the DT_DATETIME defaults depend on it.
        /// </summary>
        private static string[] m_dependencies = new string[] {
																   "Type",
																   "OBJ_DATATYPE",
																   "IS_SUBTYPE",
																   "HAS_DOMAIN",
																   "IsStandardVariable",
																   "idDATEFORMAT",
															   };

		public string[] GetDependencies()		{
			return m_dependencies;
		}
	}
}
