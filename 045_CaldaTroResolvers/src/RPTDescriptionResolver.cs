/*
 * Adds only a dependency list naming the Name property, returned as one shared static array.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RPTDescriptionResolver : RPTResourceResolverBase
	{
		private static string[] m_dependencies = new string[] { "Name" };
		public string[] GetDependencies() { return m_dependencies; }
	}
}
