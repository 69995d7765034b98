/*
 * Makes ExoSessionBeanJndiName applicable to every J2EE external object, regardless of the JNDI
 * properties switch or the bean version.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOExoSessionBeanJndiNameResolver : EXOResourceResolverBase, IApplyResolver
	{
		static string[] m_dependencies = { "ExoType" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.J2EE) == 0)
				return true;
            else return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
