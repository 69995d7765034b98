/*
 * Makes ExoSessionBeanHomeInterface applicable only to J2EE objects whose ExoSessionBeanVersion is
 * "2", which is the version resolver's default; choosing "3" hides it.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOExoSessionBeanHomeInterfaceResolver : EXOResourceResolverBase, IApplyResolver
	{
		/// <summary>
		/// Lists both properties tested below: the object type and the bean version.
		/// </summary>
		static string[] m_dependencies = { "ExoType", "ExoSessionBeanVersion" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.J2EE) == 0 &&
                TypedCompare(propertyBag, "ExoSessionBeanVersion", "2") == 0)
				return true;
            else return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
