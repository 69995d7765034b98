/*
 * Registered for sd_margin_bottom; only adds a GetDependencies returning null and relies on the
 * resource resolver base for the rest.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;



namespace CaldaTro.Resolvers
{
    internal sealed class TabSDClassThemeStylesd_margin_bottomResolver : TabSDClassThemeStyleResourceResolverBase
    {
		#region IResolver Members
		
		public string[] GetDependencies()
		{
			return null;
		}
				
		#endregion
	}
}
