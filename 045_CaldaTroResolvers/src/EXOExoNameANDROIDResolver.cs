/*
 * Makes the ExoNameANDROID property applicable only when ExoType compares equal to DotNet.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOExoNameANDROIDResolver : EXOResourceResolverBase, IApplyResolver
	{
		/// <summary>
		/// ExoType is the only property that drives the decision below.
		/// </summary>
		static string[] m_dependencies = { "ExoType" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.DotNet) != 0)
				return false;

            // Only DotNet objects get past the guard, so this test always returns true here.
            if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.DotNet) == 0)
				return true;
            else return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
