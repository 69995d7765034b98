/*
 * Lists sd_font as its single dependency through a static array shared by all instances.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class  AttributeSDClassThemeStylesd_fontResolver : AttributeSDClassThemeStyleResourceResolverBase
	{
		static string[] m_dependencies = new string[] {"sd_font"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
