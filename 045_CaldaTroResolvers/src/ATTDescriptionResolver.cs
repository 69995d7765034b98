/*
 * Locks the description when the context's AttEditReadonly entry equals "-1" or the bag's
 * IsStandardVariable is true, and otherwise leaves it editable.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTDescriptionResolver : ATTResourceResolverBase, IReadOnlyResolver
	{
        static string[] m_dependencies = new string[] { "Name", "IsStandardVariable" };
		
		public bool IsReadOnly(IPropertyBag propertyBag)
        {
			// The context check runs first. AttEditReadonly is not among the listed dependencies.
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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		public ATTDescriptionResolver()
		{
		}
	}
}
