/*
 * Registered for sd_padding_left; adds only a null GetDependencies, leaving everything else to its
 * resource resolver base.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;



namespace CaldaTro.Resolvers
{
    internal sealed class TabSDClassThemeStylesd_padding_leftResolver : TabSDClassThemeStyleResourceResolverBase
    {
		#region IResolver Members
		
		public string[] GetDependencies()
		{
			return null;
		}
				
		#endregion
	}
}
