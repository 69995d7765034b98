/*
 * Adds no default, validation or value list of its own, and only names ThemeStyleName as the
 * property it depends on.
 */
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyleThemeStyleDescriptionResolver : ErrorViewerClassThemeStyleResourceResolverBase
   	{
		/// <summary>
		/// Static and shared by every instance, so the same array object is returned on each call.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ThemeStyleName" };
		public string[] GetDependencies()  { return m_dependencies;}
   	}
}
