/*
 * Declares ThemeStyleName as its only dependency through a static one-element array.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class  AttributeSDClassThemeStyleThemeStyleDescriptionResolver : AttributeSDClassThemeStyleResourceResolverBase
	{
		static string[] m_dependencies = new string[] {"ThemeStyleName"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
