/*
 * Resolver for the composite sd_padding. Its dependency list holds sd_padding itself and the four
 * padding sides, kept as one static array shared by all callers.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;



namespace CaldaTro.Resolvers
{
    internal sealed class TabSDClassThemeStylesd_paddingResolver : TabSDClassThemeStyleResourceResolverBase
    {
		#region Private members
        static string[] m_dependencies = new string[] { "sd_padding", "sd_padding_top", "sd_padding_left", "sd_padding_right", "sd_padding_bottom" };
		#endregion
		#region IResolver Members
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
