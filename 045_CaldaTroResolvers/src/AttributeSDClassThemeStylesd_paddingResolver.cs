/*
 * Lists sd_padding and its four side properties as dependencies, returned from one static array
 * that every call shares.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class  AttributeSDClassThemeStylesd_paddingResolver : AttributeSDClassThemeStyleResourceResolverBase
	{
		static string[] m_dependencies = new string[] {"sd_padding" , "sd_padding_top" , "sd_padding_left" , "sd_padding_right" , "sd_padding_bottom"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
