/*
 * Basic resolver for ThemeStyleDescription. It lists ThemeStyleName as its one dependency, in a
 * static array shared by every instance.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSDClassThemeStyleThemeStyleDescriptionResolver : GroupSDClassThemeStyleResourceResolverBase
	{
		static string[] m_dependencies = new string[] { "ThemeStyleName" };

		#region IResolver members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
