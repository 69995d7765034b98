/*
 * Resolver for the composite sd_margin. Its GetDependencies names the four margin side properties,
 * and the same static array is handed to every caller.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;



namespace CaldaTro.Resolvers
{
    internal sealed class TabSDClassThemeStylesd_marginResolver : TabSDClassThemeStyleResourceResolverBase
    {
		#region Private members
        static string[] m_dependencies = new string[] { "sd_margin_top", "sd_margin_left", "sd_margin_bottom", "sd_margin_right" };
		#endregion
		#region IResolver Members
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
