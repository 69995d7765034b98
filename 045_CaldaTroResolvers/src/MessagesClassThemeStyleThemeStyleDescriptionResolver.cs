/*
 * Resolves the ThemeStyleDescription property and declares that it depends on the ThemeStyleName
 * property.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[DefaultResolverImplementation]
    internal sealed class MessagesClassThemeStyleThemeStyleDescriptionResolver : MessagesClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Static, so every instance hands out this same one-entry array.
		/// </summary>
		private static string[] m_dependencies = new string[]
		{
			"ThemeStyleName",
		};

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
        
		#endregion
	}
}
