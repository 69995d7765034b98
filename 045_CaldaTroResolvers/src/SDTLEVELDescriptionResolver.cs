/*
 * Declares that SDTLEVEL Description depends on Name; its default comes from the separately
 * registered ObjectDescriptionResolver.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class SDTLEVELDescriptionResolver : SDTLEVELResourceResolverBase
	{
		#region Implementation of IDependenciesResolver

		private static string[] m_dependencies = new string[] { "Name" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion Implementation of IDependenciesResolver
	}
}
