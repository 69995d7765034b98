/*
 * Makes ExoSessionBeanRemoteInterface applicable to every J2EE object; unlike the home-interface
 * resolver, it ignores the bean version, so it applies for both "2" and "3".
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOExoSessionBeanRemoteInterfaceResolver : EXOResourceResolverBase, IApplyResolver
	{
		static string[] m_dependencies = { "ExoType" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.J2EE) == 0)
				return true;

            return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
