/*
 * Makes ExoNameRuby applicable only when ExoType compares equal to DotNet.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOExoNameRubyResolver : EXOResourceResolverBase, IApplyResolver
	{
		static string[] m_dependencies = { "ExoType" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{

            // This check lets through an ExoTypeRef of "0" or a DotNet ExoType.
            if (CompareFromContext(propertyBag, "ExoTypeRef", "0") != 0 && TypedCompare(propertyBag, "ExoType", ExternalObjectType.DotNet) != 0)
				return false;

            // Only ExoType decides the result: ExoTypeRef "0" with a non-DotNet ExoType passes the
            // guard but returns false.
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
