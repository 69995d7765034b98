/*
 * Declares that the SINGLEIMAGE Description resolver depends on the Name property and adds no
 * other rules of its own.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class SINGLEIMAGEDescriptionResolver : SINGLEIMAGEResourceResolverBase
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
