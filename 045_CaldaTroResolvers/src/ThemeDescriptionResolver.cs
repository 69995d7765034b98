/*
 * Theme description resolver that reports one dependency, "Name", from a shared static array.
 */
namespace CaldaTro.Resolvers 
{ 
	internal sealed class ThemeDescriptionResolver : ThemeResourceResolverBase
	{
		static string[] m_dependencies = new string[] { "Name" };
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
