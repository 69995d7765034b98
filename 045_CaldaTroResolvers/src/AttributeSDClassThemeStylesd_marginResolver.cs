/*
 * Lists the four side properties top, left, bottom and right as dependencies, held in one static
 * array returned unchanged.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class  AttributeSDClassThemeStylesd_marginResolver : AttributeSDClassThemeStyleResourceResolverBase
	{
		static string[] m_dependencies = new string[] {"sd_margin_top" , "sd_margin_left" , "sd_margin_bottom" , "sd_margin_right"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
