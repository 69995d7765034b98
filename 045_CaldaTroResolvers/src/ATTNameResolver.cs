/*
 * Locks the name when the bag's AttEditNameProtected or IsStandardVariable is true, or when the
 * context's AttEditReadonly equals "-1". It rejects a null or empty value as invalid.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTNameResolver : ATTResourceResolverBase, IReadOnlyResolver, IValidResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
        {
			if (TypedCompare(propertyBag, "AttEditNameProtected", true) == 0)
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

        static string[] m_dependencies = new string[] { "AttEditNameProtected", "IsStandardVariable" };
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Here the candidate value itself is compared, not a bag key. Null is rejected first,
			// then the empty string.
			if (this.Compare(propertyBag, value, null) == 0) 
			{
				return false;
			}

			if (this.TypedCompare(propertyBag, value, "") == 0) 
			{
				return false;
			}

			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
