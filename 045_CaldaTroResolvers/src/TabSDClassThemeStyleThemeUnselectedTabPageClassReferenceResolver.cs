/*
 * Registered for ThemeUnselectedTabPageClassReference; adds only a GetDependencies returning null,
 * leaving everything else to its resource resolver base.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;



namespace CaldaTro.Resolvers
{
    internal sealed class TabSDClassThemeStyleThemeUnselectedTabPageClassReferenceResolver : TabSDClassThemeStyleResourceResolverBase
    {
		#region IResolver Members
		
		public string[] GetDependencies()
		{
			return null;
		}
				
		#endregion
	}
}
