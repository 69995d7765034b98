/*
 * Basic resolver for the IMAGE Description property; its only behaviour is declaring a dependency
 * on Name.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Description;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class IMAGEDescriptionResolver : IMAGEResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		/// <summary>
		/// Shared static array, so callers receive this same instance each time.
		/// </summary>
		private static string[] m_dependencies = new string[] { 
			"Name"
		};
	}
}
