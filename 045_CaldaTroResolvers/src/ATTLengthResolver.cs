/*
 * Supplies a default length, a lock rule and a visibility rule for one property. GetDefaultValue
 * maps OBJ_DATATYPE, and for DT_DATETIME also idDATEFORMAT, to a number through an ordered chain
 * of tests. IsReadOnly and IsVisible each evaluate independent conditions from the same bag.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTLengthResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Tested top to bottom, with the first match returning; for example, DT_CHARACTER
			// gives 20 and DT_DATE gives 8.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") == 0)
			{
				value = 20;
				return true;
			}
			else if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATE") == 0)
			{
				value = 8;
				return true;
			}
			else if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") == 0 && TypedCompare(propertyBag, "idDATEFORMAT", "idDATEFORMAT_NONE") == 0)
			{
				// Only three date formats are listed. DT_DATETIME with any other format skips the
				// remaining branches, which check only LONGVARCHAR and VARCHAR, and ends in the
				// else branch.
				value = 0;
				return true;
			}
			else if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") == 0 && TypedCompare(propertyBag, "idDATEFORMAT", "idDATEFORMAT_SHORT") == 0)
			{
				value = 8;
				return true;
			}
			else if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") == 0 && TypedCompare(propertyBag, "idDATEFORMAT", "idDATEFORMAT_LONG") == 0)
			{
				value = 10;
				return true;
			}
			else if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") == 0)
			{
				// DT_LONGVARCHAR gets 2097152 and DT_VARCHAR gets 40.
				value = 2097152;
				return true;
			}
			else if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") == 0)
			{
				value = 40;
				return true;
			}
			else
			{
				// For unlisted types such as DT_NUMERIC or DT_BLOB, value is set to 4 but false is
				// returned, signalling that no default was chosen.
				value = 4;
				return false;
			}
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// The first true test locks the property, so the result is the OR of all four.
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
				return true;
			if (TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0)
				return true;
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
				return true;
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
				return true;
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
				return false;
			// Visible only for DT_NUMERIC or DT_CHARACTER, even though defaults are also computed
			// for date and varchar types.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") != 0 && TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") != 0)
				return false;
			return true;
		}

		/// <summary>
		/// Includes idDATEFORMAT because GetDefaultValue reads it.
		/// </summary>
		static private string[] m_dependencies = new string[] { "Type", "OBJ_DATATYPE", "IS_SUBTYPE", "HAS_DOMAIN", "IsStandardVariable", "idDATEFORMAT" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTLengthResolver
} //CaldaTro.Resolvers
