/*
 * Registered for ThemeSelectedTabPageClassReference; adds only a GetDependencies returning null
 * and relies on its resource resolver base.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;



namespace CaldaTro.Resolvers
{
    internal sealed class TabSDClassThemeStyleThemeSelectedTabPageClassReferenceResolver : TabSDClassThemeStyleResourceResolverBase
    {
		#region IResolver Members
		
		public string[] GetDependencies()
		{
			return null;
		}
				
		#endregion
	}
}
