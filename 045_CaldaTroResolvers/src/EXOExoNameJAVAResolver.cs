/*
 * Makes ExoNameJAVA applicable only when ExoType is DotNet or NODEJS, although its first check
 * also lets through an ExoTypeRef of "0" or "5".
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOExoNameJAVAResolver : EXOResourceResolverBase, IApplyResolver
	{
		static string[] m_dependencies = { "ExoType" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (CompareFromContext(propertyBag, "ExoTypeRef", "0") != 0 && TypedCompare(propertyBag, "ExoType", ExternalObjectType.DotNet) != 0 &&
                CompareFromContext(propertyBag, "ExoTypeRef", "5") != 0 && TypedCompare(propertyBag, "ExoType", ExternalObjectType.NODEJS) != 0)
				return false;

            // Only ExoType decides the result here: for example, ExoTypeRef "0" with ExoType
            // SoapService passes the guard but returns false.
            if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.DotNet) == 0 || TypedCompare(propertyBag, "ExoType", ExternalObjectType.NODEJS) == 0)
				return true;
            else return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
