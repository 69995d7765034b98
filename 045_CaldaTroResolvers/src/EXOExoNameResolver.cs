/*
 * Makes the ExoName property applicable only when ExoType compares equal to SoapService.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOExoNameResolver : EXOResourceResolverBase, IApplyResolver
	{
		/// <summary>
		/// ExoType is the only property that drives the decision below.
		/// </summary>
		static string[] m_dependencies = { "ExoType" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{

			if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.SoapService) != 0)
				return false;

            // Every non-SoapService type has already returned false, so this test always succeeds
            // here.
            if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.SoapService) == 0)
				return true;
            else return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
