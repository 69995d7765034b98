/*
 * Style resolver that reports exactly one dependency, named "font".
 */
namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStylefontResolver : ErrorViewerClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// One static array holds the single entry. It is shared by every instance and every
		/// caller.
		/// </summary>
		private static string[] m_dependencies = new string[] { "font" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
