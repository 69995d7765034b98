/*
 * Reports ThemeStyleName as the only dependency of the description; each call returns the same
 * static array, so a change made by one caller would be seen by all.
 */
using Jalnora.Common.Properties;
using Architecture = Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class TableSDClassThemeStyleThemeStyleDescriptionResolver : TableSDClassThemeStyleResourceResolverBase
	{
		#region Dependencies

        private static string[] m_dependencies = new string[] { 
              "ThemeStyleName"
            , };

        #endregion
		
       #region IResolver Members

       public string[] GetDependencies()
		{
			return m_dependencies;
		}

       #endregion
  }
}
