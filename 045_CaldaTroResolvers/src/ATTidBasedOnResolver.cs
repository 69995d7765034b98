/*
 * Locks the property when IS_SUBTYPE or IsStandardVariable is true or when the context value
 * AttEditReadonly compares equal to "-1". It rejects a value that compares equal to null when
 * DomainKey compares equal to "BasedOnAttribute".
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTidBasedOnResolver : ATTResourceResolverBase, IReadOnlyResolver, IValidResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// The first matching lock test returns, and the rest are skipped.
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
				return true;
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
				return true;
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
				return true;
			return false;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Rejects only when both comparisons equal 0; any other value or DomainKey is
			// accepted.
			if (Compare(propertyBag, value, null) == 0 && Compare(propertyBag, "DomainKey", "BasedOnAttribute") == 0)
				return false;
			if (Compare(propertyBag, value, null) == 0 && Compare(propertyBag, "DomainKey", "BasedOnAttribute") == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Lists DomainKey, read by IsValid, together with the two bag properties used by
		/// IsReadOnly.
		/// </summary>
		static private string[] m_dependencies = new string[] { "DomainKey", "IS_SUBTYPE", "IsStandardVariable" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTidBasedOnResolver
} //CaldaTro.Resolvers
