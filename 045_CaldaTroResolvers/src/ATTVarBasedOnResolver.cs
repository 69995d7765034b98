/*
 * Hidden property that applies only to two object types. It is locked by the AttEditReadonly
 * context value or by IsStandardVariable, and it rejects a value that compares equal to null when
 * DomainKey compares equal to "BasedOnAttribute".
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTVarBasedOnResolver : ATTResourceResolverBase, IReadOnlyResolver, IValidResolver, IVisibleResolver, IApplyResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Only two lock conditions are used here; IS_SUBTYPE and HAS_DOMAIN are not checked.
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
				return true;
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
				return true;
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Both comparisons must equal 0 for rejection, and every other combination is
			// accepted.
			if (Compare(propertyBag, value, null) == 0 && Compare(propertyBag, "DomainKey", "BasedOnAttribute") == 0)
				return false;
			if (Compare(propertyBag, value, null) == 0 && Compare(propertyBag, "DomainKey", "BasedOnAttribute") == 0)
				return false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// True for id_OTYPE_VAR or id_OTYPE_SDT; any other OBJ_TYPE returns false.
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 || TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0)
				return true;
			return false;
		}

		/// <summary>
		/// Covers DomainKey from IsValid, IsStandardVariable from IsReadOnly and OBJ_TYPE from
		/// IsApplicable.
		/// </summary>
		static private string[] m_dependencies = new string[] { "DomainKey", "idBasedOn", "IsStandardVariable", "OBJ_TYPE" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTVarBasedOnResolver
} //CaldaTro.Resolvers
