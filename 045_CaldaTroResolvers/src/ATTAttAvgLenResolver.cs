/*
 * Governs the read-only and visible state of one property. IsReadOnly locks it when IS_SUBTYPE,
 * HAS_DOMAIN or IsStandardVariable is true, or when the context value AttEditReadonly compares
 * equal to "-1". IsVisible shows it only for the two variable-length character data types.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAttAvgLenResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// The first matching test returns true. Reordering the tests changes only which
			// comparisons run, not the result.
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
			// Both tests must fail for the property to be hidden; for example, OBJ_DATATYPE
			// "DT_NUMERIC" matches neither, so false is returned.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") != 0 && TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") != 0)
				return false;
			return true;
		}

		/// <summary>
		/// One shared static array that is returned to every caller.
		/// </summary>
		static private string[] m_dependencies = new string[] { "Type", "ATTMAXLEN", "OBJ_DATATYPE", "IS_SUBTYPE", "HAS_DOMAIN", "IsStandardVariable" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTAttAvgLenResolver
} //CaldaTro.Resolvers
