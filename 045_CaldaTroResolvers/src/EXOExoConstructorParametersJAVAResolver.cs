/*
 * Decides whether ExoConstructorParametersJAVA applies using two inputs: the ExoTypeRef value read
 * through the context, and the ExoType property.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOExoConstructorParametersJAVAResolver : EXOResourceResolverBase, IApplyResolver
	{
		static string[] m_dependencies = { "ExoType" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            // Rejects only when all four tests miss; for example, ExoTypeRef "5" with ExoType
            // SoapService still goes on to the next check.
            if (CompareFromContext(propertyBag, "ExoTypeRef", "0") != 0 && TypedCompare(propertyBag, "ExoType", ExternalObjectType.DotNet) != 0 &&
                CompareFromContext(propertyBag, "ExoTypeRef", "5") != 0 && TypedCompare(propertyBag, "ExoType", ExternalObjectType.NODEJS) != 0)
				return false;

            // This is the exact negation of the guard above, so a match on any one of ExoTypeRef
            // "0" or "5", DotNet or NODEJS yields true.
            if (CompareFromContext(propertyBag, "ExoTypeRef", "0") == 0 || TypedCompare(propertyBag, "ExoType", ExternalObjectType.DotNet) == 0 ||
                CompareFromContext(propertyBag, "ExoTypeRef", "5") == 0 || TypedCompare(propertyBag, "ExoType", ExternalObjectType.NODEJS) == 0)
				return true;
            else return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
