/*
 * Makes the EXOSTOREPROCEDUREDataStore property applicable only when ExoType compares equal to
 * EXOSTOREPROCEDURE, so it is hidden for every other external object type, with no ExoTypeRef
 * check.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOEXOSTOREPROCEDUREDataStoreResolver : EXOResourceResolverBase, IApplyResolver
	{
		static string[] m_dependencies = { "ExoType" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.EXOSTOREPROCEDURE) == 0)
                return true;
            else return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;        }
	}
}
