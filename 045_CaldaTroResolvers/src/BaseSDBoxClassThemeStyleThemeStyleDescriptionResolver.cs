/*
 * Declares that ThemeStyleDescription depends on ThemeStyleName. The shared static array is
 * returned on every call.
 */
namespace CaldaTro.Resolvers
{
	sealed class BaseSDBoxClassThemeStyleThemeStyleDescriptionResolver : BaseSDBoxClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] { "ThemeStyleName" };
	}
}
