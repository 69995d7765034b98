/*
 * Resolver that only declares one dependency, on ThemeStyleName; the class adds no interface
 * beyond what the base provides.
 */
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStyleThemeStyleDescriptionResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStyleThemeStyleDescriptionResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Static array returned as is by GetDependencies, so all instances share it.
		/// </summary>
		static string[] m_dependencies = new string[]{ "ThemeStyleName" };
		#region IValidResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
