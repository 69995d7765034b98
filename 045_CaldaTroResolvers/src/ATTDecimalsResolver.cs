/*
 * Supplies a default, a lock rule and a visibility rule for one numeric property. GetDefaultValue
 * picks a number from OBJ_DATATYPE and, for DT_DATETIME, from idHOURFORMAT. It reports true only
 * when one of the four listed cases matches.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTDecimalsResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The branches are tested top to bottom, and the first match wins.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATE") == 0)
			{
				value = 0;
				return true;
			}
			else if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") == 0 && TypedCompare(propertyBag, "idHOURFORMAT", "idHOURFORMAT_HOURMIN") == 0)
			{
				// For example, DT_DATETIME with idHOURFORMAT_HOURMIN yields 5, while ONLYHOUR
				// yields 2 and HOURMINSEC yields 8.
				value = 5;
				return true;
			}
			else if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") == 0 && TypedCompare(propertyBag, "idHOURFORMAT", "idHOURFORMAT_ONLYHOUR") == 0)
			{
				value = 2;
				return true;
			}
			else if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_DATETIME") == 0 && TypedCompare(propertyBag, "idHOURFORMAT", "idHOURFORMAT_HOURMINSEC") == 0)
			{
				value = 8;
				return true;
			}
			else
			{
				// Any other combination, such as DT_NUMERIC, or DT_DATETIME with an unlisted hour
				// format, sets 0 but returns false, reporting that no default was chosen.
				value = 0;
				return false;
			}
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Short-circuit OR of four lock conditions; the order only decides which comparisons
			// are skipped.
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
			// Combined with the next test, the property is visible only when OBJ_DATATYPE is
			// DT_NUMERIC.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
				return false;
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") != 0)
				return false;
			return true;
		}

		/// <summary>
		/// Shared static list that includes idHOURFORMAT because GetDefaultValue reads it.
		/// </summary>
		static private string[] m_dependencies = new string[] { "Type", "Length", "OBJ_DATATYPE", "idHOURFORMAT", "IS_SUBTYPE", "HAS_DOMAIN", "IsStandardVariable" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTDecimalsResolver
} //CaldaTro.Resolvers
