/*
 * Makes ObjNamespace applicable when ExoType compares equal to DotNet, SoapService or NODEJS,
 * without consulting ExoTypeRef.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOObjNamespaceResolver : EXOResourceResolverBase, IApplyResolver
	{
		static string[] m_dependencies = { "ExoType" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            // Each comparison runs only if the earlier ones failed, so a DotNet object is decided
            // by the first test.
            if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.DotNet) == 0 || TypedCompare(propertyBag, "ExoType", ExternalObjectType.SoapService) == 0 || TypedCompare(propertyBag, "ExoType", ExternalObjectType.NODEJS) == 0)
                return true;
            else return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
