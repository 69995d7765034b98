/*
 * Registered for sd_border_radius; adds only a null GetDependencies and leaves the rest to its
 * resource resolver base.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;



namespace CaldaTro.Resolvers
{
    internal sealed class TabSDClassThemeStylesd_border_radiusResolver : TabSDClassThemeStyleResourceResolverBase
    {
		#region IResolver Members
		
		public string[] GetDependencies()
		{
			return null;
		}
				
		#endregion
	}
}
