/*
 * Registered for sd_highlighted_image; adds a GetDependencies returning null and otherwise relies
 * on its resource resolver base.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;



namespace CaldaTro.Resolvers
{
    internal sealed class TabSDClassThemeStylesd_highlighted_imageResolver : TabSDClassThemeStyleResourceResolverBase
    {
		#region IResolver Members
		
		public string[] GetDependencies()
		{
			return null;
		}
				
		#endregion
	}
}
