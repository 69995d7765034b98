/*
 * Makes ExoConstructorParametersCSHARP applicable when ExoType compares equal to DotNet or NODEJS,
 * and hides it for every other external object type.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOExoConstructorParametersCSHARPResolver : EXOResourceResolverBase, IApplyResolver
	{
		static string[] m_dependencies = { "ExoType" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.DotNet) != 0 &&
               TypedCompare(propertyBag, "ExoType", ExternalObjectType.NODEJS) != 0)
				return false;

            // Only DotNet or NODEJS objects get this far, so one ExoType term always matches; an
            // ExoTypeRef of "0" or "5" cannot turn a false result into true.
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
