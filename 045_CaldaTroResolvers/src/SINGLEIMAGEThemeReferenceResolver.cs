/*
 * Resolver for the SINGLEIMAGE theme reference with no rules beyond the base class and no declared
 * dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SINGLEIMAGEThemeReferenceResolver : SINGLEIMAGEResourceResolverBase
	{
		#region Implementation of IDependenciesResolver

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion Implementation of IDependenciesResolver
	}
}
