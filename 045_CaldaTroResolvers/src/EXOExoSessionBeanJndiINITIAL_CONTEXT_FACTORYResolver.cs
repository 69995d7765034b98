/*
 * Makes ExoSessionBeanJndiINITIAL_CONTEXT_FACTORY applicable only to J2EE objects whose
 * ExoSessionBeanJndiProperties is "Yes"; because that switch defaults to "No", it stays hidden
 * until the switch is set.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOExoSessionBeanJndiINITIAL_CONTEXT_FACTORYResolver : EXOResourceResolverBase, IApplyResolver
	{
		/// <summary>
		/// Lists both inputs of the two-part test below.
		/// </summary>
		static string[] m_dependencies = { "ExoType" , "ExoSessionBeanJndiProperties" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.J2EE) == 0 &&
                TypedCompare(propertyBag, "ExoSessionBeanJndiProperties", "Yes") == 0)
				return true;
            else return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
