/*
 * Resolver whose GetDependencies hands back one static array naming "font", the same instance on
 * every call.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageClassThemeStylefontResolver : ImageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

        static string[] m_dependencies = new string[] { "font" };

        public string[] GetDependencies()
		{
            return m_dependencies; 
		}

		#endregion
	}
}
