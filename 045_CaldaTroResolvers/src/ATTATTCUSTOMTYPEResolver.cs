/*
 * Decides when this resolver's property is locked: it is read-only when the context value
 * AttEditReadonly compares equal to "-1" or when IS_SUBTYPE, HAS_DOMAIN or IsStandardVariable
 * compares equal to true.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTATTCUSTOMTYPEResolver : ATTResourceResolverBase, IReadOnlyResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Checks stop at the first match, so the result is the OR of all four tests.
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
				return true;
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
				return true;
			if (TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0)
				return true;
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
				return true;
			return false;
		}

		/// <summary>
		/// Static and shared, so every call hands back the same array instance.
		/// </summary>
		static private string[] m_dependencies = new string[] { "DomainKey", "VarBasedOn", "IS_SUBTYPE", "HAS_DOMAIN", "IsStandardVariable" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTATTCUSTOMTYPEResolver
} //CaldaTro.Resolvers
