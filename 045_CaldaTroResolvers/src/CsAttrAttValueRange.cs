/*
 * Rules the value-range and regular-expression constraints of an attribute. Both apply only while
 * idATTISFORMULA does not match true. Both are read-only when AttEditReadonly is -1 in the context
 * or IsStandardVariable matches true. The regular expression is also locked once AttValueRange
 * holds anything but an empty string, so a set range blocks editing the pattern.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAttValueRangeResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}

			// An enumerated attribute also locks the value range; the regular-expression resolver
			// has no such rule.
			if (TypedCompare(propertyBag, "IsEnumerated", true) == 0)
			{
				return true;
			}
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Type is compared with Compare, not TypedCompare, against the string "15"; a match
			// hides the range, and so do the DT_BLOB and DT_GUID data types.
			if (Compare(propertyBag, "Type", "15") == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_GUID") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "idATTISFORMULA", true) != 0)
				return true;

			return false;
		}

		private static string[] m_dependencies = { "Type", "idATTISFORMULA", "OBJ_DATATYPE", "IsStandardVariable", "IsEnumerated" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class ATTAttRegExResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Example: AttValueRange set to any non-empty text makes the pattern read-only before
			// the context and standard-variable checks run.
			if (TypedCompare(propertyBag, "AttValueRange", "") != 0)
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

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Shown only for the three character data types; any other OBJ_DATATYPE hides the
			// pattern.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") != 0 &&
			   TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") != 0 &&
			   TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") != 0)
				return false;

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "idATTISFORMULA", true) != 0)
				return true;

			return false;
		}

		private static string[] m_dependencies = { "Type", "OBJ_DATATYPE", "AttValueRange", "IsStandardVariable", "idATTISFORMULA" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
